/*
 * Tutorial step condition that waits until a context attribute satisfies a comparison. test
 * returns false for any action that is not WAIT_FOR. Otherwise it checks the id, condition and
 * value parameters, and if that fails and an or_id is given, it checks the or_ triple instead. The
 * step hooks do nothing.
 */
using UnityEngine;


namespace Tutorials
{
	class ActionWaitFor : TutorialActionOperator
	{
		public ActionWaitFor()
		{
		}

		//---------------------------------------------------------------

		public override bool test( ClientConnection.TutorialAction action, TutorialContext context )
		{
			if( action.type != (int)ClientConnection.EnumTypes.ETutorialActionType.WAIT_FOR )
				return false;
			
			string id = context.getActionParameter( action, "id", string.Empty );
			string attribute = context.getAttributeValue( id );
			string condition = context.getActionParameter( action, "condition", string.Empty );
			string val = context.getActionParameter( action, "value", string.Empty );

			if ( testCondition( id, attribute, condition, val, context ) )
				return true;

			// or
			id = context.getActionParameter( action, "or_id", string.Empty );
			// Without an or_id the alternative is skipped, and the failed primary check decides.
			if( string.IsNullOrEmpty( id ) )
				return false;

			attribute = context.getAttributeValue( id ); 
			condition = context.getActionParameter( action, "or_condition", string.Empty );
			val = context.getActionParameter( action, "or_value", string.Empty ); 

			return testCondition( id, attribute, condition, val, context );
		}

		/// <summary>
		/// Condition names other than the five handled here yield false.
		/// </summary>
		bool testCondition( string id, string attribute, string condition, string val, TutorialContext context )
		{
			if( condition == "equal" )
			{
				if( attribute.Equals( val ) )
					return true;
			}
			else if( condition == "notequal" )
			{
				if( !attribute.Equals( val ) )
					return true;
			}
			else if( condition == "less" )
			{
				// If either side cannot be parsed, the result is false. For example, value "10"
				// and attribute "7.5" make less true, while an empty attribute makes it false.
				float fval;
				if( !float.TryParse( val, out fval ) )
					return false;

				float fattribute;
				if( !float.TryParse( attribute, out fattribute ) )
					return false;

				return fattribute < fval;
			}
			else if( condition == "greater" )
			{
				float fval;
				if( !float.TryParse( val, out fval ) )
					return false;

				float fattribute;
				if( !float.TryParse( attribute, out fattribute ) )
					return false;

				return fattribute > fval;
			}
			else if( condition == "changed" )
			{
				string lastAttribute;
				// On the first check the current attribute is only stored as a baseline and the
				// result is false. The baseline is not updated here, so any later value that
				// differs from it returns true.
				if( !context.m_attributesCache.TryGetValue( id, out lastAttribute ) )
				{
					context.m_attributesCache.Add( id, attribute );
					return false;
				}

				if( !attribute.Equals( lastAttribute ) )
					return true;
			}

			return false;
		}

		//------------------------------------------------------

		public override void beginStep( TutorialContext context )
		{
		}

		public override void endStep( TutorialContext context )
		{
		}

		public override void update( TutorialContext context )
		{
		}
	}
}
