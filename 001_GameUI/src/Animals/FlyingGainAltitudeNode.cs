/*
 * Climbs the owner toward a fixed altitude once. Start pitches it up by a random flyStartAngle
 * about its current heading. Each update blends that pitch back to level as height passes through
 * a band below the target. The node finishes within 0.1 of the target altitude, and after that
 * StartCondition stays false, so this instance does not climb again.
 */
namespace Animals
{
  using UnityEngine;

  class FlyingGainAltitudeNode : ContinuousNode
  {
    const float FLATTEN_ROTATION_MAX_HEIGHT = 5f;

    float m_targetAltitude;
    float m_angle;
    Quaternion m_flatRotation;
    Quaternion m_upwardRotation;
    MinMax m_flatteningRotationsAltitutes;
    private bool m_reachedTargetAltitude;

    public FlyingGainAltitudeNode(float targetAltitude)
    {
      m_targetAltitude = targetAltitude;
    }

    protected override bool StartCondition()
    {
      return !m_reachedTargetAltitude;
    }

    protected override void Start()
    {
      base.Start();
      m_angle = owner.flyStartAngle.Random();

      m_flatteningRotationsAltitutes = new MinMax();
      m_flatteningRotationsAltitutes.Max = m_targetAltitude;
      // The levelling band spans at most 5 units: a target of 20 from height 10 gives a band of 15
      // to 20, while from height 18 it gives 18 to 20.
      if (Mathf.Abs(m_targetAltitude - owner.Position.y) > FLATTEN_ROTATION_MAX_HEIGHT)
      {
        m_flatteningRotationsAltitutes.Min = m_targetAltitude - FLATTEN_ROTATION_MAX_HEIGHT;
      }
      else
      {
        m_flatteningRotationsAltitutes.Min = owner.Position.y;
      }

      m_flatRotation = Utils.QuaternionEuler(0f, owner.transform.rotation.eulerAngles.y, 0f);
      m_upwardRotation = m_flatRotation * Quaternion.AngleAxis(m_angle, Vector3.left);
      owner.transform.rotation = m_upwardRotation;
    }

    protected override void updateContinuous()
    {
      base.updateContinuous();

      owner.AnimalAnimator.State = AnimalAnimationState.RUN;

      owner.transform.rotation = Quaternion.Slerp(m_upwardRotation, m_flatRotation, Utils.MapRangeClamp(owner.Position.y, m_flatteningRotationsAltitutes, 0f, 1f));

      owner.move();

      var debugTarget = owner.Position;
      debugTarget.y = m_targetAltitude;
      context.debugAITarget = debugTarget;
    }

    protected override bool FinishCondition()
    {
      const float MARGIN_OF_ERROR = 0.1f;
      // This is also true when the owner is already above the target, since the difference is then
      // negative.
      return m_targetAltitude - owner.Position.y < MARGIN_OF_ERROR;
    }

    protected override void Finish()
    {
      m_reachedTargetAltitude = true;
    }
  }
}
