/*
 * Provides debug editors: a labelled text box that edits a float, a panel that writes that float
 * into TouchToInputMapperBehaviour.cameraSwipeSpeed on each paint, and checkboxes that mirror
 * static debug flags on AnimalBehaviour. Each checkbox copies its new state into its flag after
 * toggling and then asks UGUI_ViewFeaturesControls to refresh.
 */
using UnityEngine;

namespace GameUI.DebugViews.FeaturesControls
{
	#region Editor
	/** Компонент с текстовым полем в котором вы можете редактировать float  */
	public class UGUI_DebugFloatTextField : UGUI.UGUI_HBox
	{
		public UGUI.UGUI_TextField m_textField;
		private UGUI.UGUI_Label m_infoLabel;
		private string m_infoLabelText;
		
		private bool m_dirtyValue;
		/// <summary>
		/// Returned whenever the text does not parse, and used as the text field's starting text
		/// when setFloat runs before the children exist.
		/// </summary>
		private float m_lastValidFloat;
		
		
		
		public UGUI_DebugFloatTextField(string infoLabelText)
		{
			m_infoLabelText = infoLabelText;
			
			this.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_infoLabel = new UGUI.UGUI_Label() {
				width_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
				text = m_infoLabelText
			};
			this.addChild(m_infoLabel);	
			
			m_textField = new UGUI.UGUI_TextField() {
				width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
				height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
				width = 100,
				height = 32,
				text = m_lastValidFloat.ToString("#0.00")
			};
			this.addChild(m_textField);
		}
		
		public void setFloat(float value)
		{
			m_lastValidFloat = value;
			
			// The field stays null until createChildren runs; in that case the value is only
			// stored and becomes the field's initial text later.
			if(m_textField != null)
			{
				m_textField.text = value.ToString("#0.00");
			}
		}
		
		public float getFloat()
		{
			float result;
			// Text such as "1.50" parses and becomes the new last valid value; unparsable text, or
			// no field yet, returns the previous value unchanged.
			if(m_textField != null && float.TryParse(m_textField.text, out result))
			{
				m_lastValidFloat = result;
			}		
			return m_lastValidFloat;
		}
	}
	
	
	
	/** Компонент с редактором полей управления камерой */
	public class UGUI_TouchSettingsEditor : UGUI.UGUI_VBox
	{
		private UGUI_DebugFloatTextField m_speedFloatTextField;
		private UGUI_DebugFloatTextField m_multiplierFloatTextField;
		private UGUI_DebugFloatTextField m_dividerFloatTextField;
		
		public UGUI_TouchSettingsEditor()
		{
			width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			
			gaps = 5;
			auto_layout = UGUI.UGUI_Component.EPositioning.eRight;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			
			m_speedFloatTextField = new UGUI_DebugFloatTextField("cameraSwipeSpeed: ");
			m_speedFloatTextField.setFloat(TouchToInputMapperBehaviour.cameraSwipeSpeed);
			this.addChild(m_speedFloatTextField);			
			
			m_multiplierFloatTextField = new UGUI_DebugFloatTextField("nothing: ");
			m_multiplierFloatTextField.setFloat(0);
			this.addChild(m_multiplierFloatTextField);			
		}
		
		public override void onPaint (Vector2 offset)
		{
			base.onPaint (offset);
			
			// Read on every paint, so typed values take effect without a confirm step; while the
			// text does not parse, the last valid speed keeps being written.
			TouchToInputMapperBehaviour.cameraSwipeSpeed = m_speedFloatTextField.getFloat();
		}
	}
	#endregion
	
	
	
	#region Checkboxes
	internal class UGUI_ViewCheckboxAbstract : UGUI.UGUI_Checkbox
	{
		public UGUI_ViewCheckboxAbstract()
		{
			this.width = 300;
			this.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
		}
	}

	/** Включает или отключает движение животных */
	internal class AnimalsActiveCheckbox : UGUI_ViewCheckboxAbstract
	{
		public AnimalsActiveCheckbox()
		{
			text = "Animals: Active";
			// The box starts from the current static flag rather than from a default state.
			current_value = AnimalBehaviour.debugAnimalsActive;
		}
		
		protected override void toggle ()
		{
			base.toggle ();
			
			// The flag is copied after base.toggle, so it receives current_value as the toggle
			// left it; reordering these would write the previous state.
			AnimalBehaviour.debugAnimalsActive = current_value;
			
			UGUI_ViewFeaturesControls.get.refresh();
		}
	}


	/** Включает или отключает анимацию домашних животных */
	internal class AnimalsAnimatorsCheckbox : UGUI_ViewCheckboxAbstract
	{
		public AnimalsAnimatorsCheckbox()
		{
			text = "Animals: Animators";
			current_value = AnimalBehaviour.debugAnimalsAnimator;
		}
		
		protected override void toggle ()
		{
			base.toggle ();
			
			// Same order as the other boxes: toggle, copy into the static flag, then refresh the
			// features view.
			AnimalBehaviour.debugAnimalsAnimator = current_value;
			
			UGUI_ViewFeaturesControls.get.refresh();
		}
	}
	
	
	/** Включает или отключает полное обновление животных */
	internal class AnimalsFullUpdateCheckbox : UGUI_ViewCheckboxAbstract
	{
		public AnimalsFullUpdateCheckbox()
		{
			text = "Animals: Full Update";
			current_value = AnimalBehaviour.debugAnimalsFullUpdate;
		}
		
		protected override void toggle ()
		{
			base.toggle ();
			
			// Like the other two boxes, the flag is written only here, on a toggle.
			AnimalBehaviour.debugAnimalsFullUpdate = current_value;
			
			UGUI_ViewFeaturesControls.get.refresh();
		}
	}
	#endregion
}
