/*
 * Drives free flight. Each update turns the owner's heading at a horizontal rate taken from the
 * owner's flyHorizontalParams list, pitches it through repeating rise-and-fall cycles drawn from
 * the settings ranges, and then moves it. The owner setter loads those ranges, so owner must be
 * set before Start. Heading is kept as a yaw angle and rebuilt every frame, with pitch applied on
 * top.
 */
namespace Animals
{
  using System.Linq;
  using UnityEngine;

  class FlyingNode : ContinuousNode
  {
    Quaternion flatRotation
    {
      get { return Utils.QuaternionEuler(0f, m_flatRotationY, 0f); }
    }

    float m_flatRotationY;
    float m_lastVerticalAngleStart;
    float m_lastVerticalAngleStartTime;
    float m_currentFlyVerticalAngleChange;
    float m_currentFlyHorizontalAngle;
    /// <summary>
    /// Lifetime at which the next horizontal param is taken; it is null when the current param has
    /// no change interval, which halts the progression.
    /// </summary>
    float? m_nextFlyHorizontalAngleChange;
    /// <summary>
    /// Lifetime at which the turn rate is re-rolled; it is null when flyHorizontalAngleRandomize
    /// has a zero Max.
    /// </summary>
    float? m_nextFlyHorizontalAngleRandomize;

    MinMax m_flyVerticalAngle;
    int m_flyHorizontalParamIndex;
    FlyHorizontalParam m_flyHorizontalParam;
    MinMax m_flyVerticalAngleFrom, m_flyVerticalAngleTo;
    MinMax m_flyVerticalAngleChange;
    MinMax m_flyHorizontalAngleRandomize;

    public FlyingNode()
    {
    }

    protected override bool StartCondition()
    {
      return true;
    }

    void updateFlyHorizontalParam()
    {
      m_currentFlyHorizontalAngle = m_flyHorizontalParam.angle.Random();
      if (m_flyHorizontalParam.change.HasValue)
      {
        m_nextFlyHorizontalAngleChange = (float)owner.LifeTime + m_flyHorizontalParam.change.Value.Random();
      }
      else
      {
        m_nextFlyHorizontalAngleChange = null;
      }
      // The sign-keeping re-roll in updateContinuous only works if the angle range lies wholly on
      // one side of zero, which is why these warnings exist.
      if (m_flyHorizontalParam.angle.Max < m_flyHorizontalParam.angle.Min)
      {
        Log.Warning("Invalid flyHorizontalAngle, Max<Min: " + m_flyHorizontalParam.angle);
      }
      if (m_flyHorizontalParam.angle.Min < 0f && m_flyHorizontalParam.angle.Max > 0f)
      {
        Log.Warning("Invalid flyHorizontalAngle, both Min/Max must be >= 0 or both <= 0: " + m_flyHorizontalParam.angle);
      }
    }

    protected override void Start()
    {
      base.Start();

      m_flyHorizontalParamIndex = 0;
      m_flyHorizontalParam = owner.flyHorizontalParams[m_flyHorizontalParamIndex];
      updateFlyHorizontalParam();

      m_currentFlyVerticalAngleChange = m_flyVerticalAngleChange.Random();
      m_lastVerticalAngleStartTime = (float)owner.LifeTime;
      m_flatRotationY = owner.transform.rotation.eulerAngles.y;
      m_lastVerticalAngleStart = 0f;

      if (m_flyHorizontalAngleRandomize.Max != 0f)
      {
        m_nextFlyHorizontalAngleRandomize = (float)owner.LifeTime + m_flyHorizontalAngleRandomize.Random();
      }
      else
      {
        m_nextFlyHorizontalAngleRandomize = null;
      }

      m_flyVerticalAngle = new MinMax() { Min = m_flyVerticalAngleFrom.Random(), Max = m_flyVerticalAngleTo.Random() };
    }

    protected override void updateContinuous()
    {
      base.updateContinuous();

      owner.AnimalAnimator.State = AnimalAnimationState.RUN;

      if (m_nextFlyHorizontalAngleChange.HasValue && owner.LifeTime > m_nextFlyHorizontalAngleChange.Value)
      {
        // Past the last param the turn direction flips instead. The change interval must have a
        // value here, because the schedule is only set when it does.
        if (m_flyHorizontalParamIndex + 1 < owner.flyHorizontalParams.Count)
        {
          m_flyHorizontalParamIndex++;
          m_flyHorizontalParam = owner.flyHorizontalParams[m_flyHorizontalParamIndex];
          updateFlyHorizontalParam();
        }
        else
        {
          m_currentFlyHorizontalAngle = -m_currentFlyHorizontalAngle;
          m_nextFlyHorizontalAngleChange = (float)owner.LifeTime + m_flyHorizontalParam.change.Value.Random();
        }
      }

      // Yaw grows by the turn rate times frame time: a rate of 20 degrees per second over 0.5 s
      // adds 10 degrees.
      m_flatRotationY += m_currentFlyHorizontalAngle * Time.deltaTime;

      if (m_nextFlyHorizontalAngleRandomize.HasValue && owner.LifeTime > m_nextFlyHorizontalAngleRandomize.Value)
      {
        m_nextFlyHorizontalAngleRandomize = (float)owner.LifeTime + m_flyHorizontalAngleRandomize.Random();
        // The new magnitude keeps the old direction: a previous rate of 15 with a new roll of -25
        // becomes 25. A previous rate of exactly 0 counts as negative.
        var positiveAngleChange = m_currentFlyHorizontalAngle > 0f;
        m_currentFlyHorizontalAngle = m_flyHorizontalParam.angle.Random();
        if (positiveAngleChange)
        {
          if (m_currentFlyHorizontalAngle < 0f)
          {
            m_currentFlyHorizontalAngle = -m_currentFlyHorizontalAngle;
          }
        }
        else
        {
          if (m_currentFlyHorizontalAngle > 0f)
          {
            m_currentFlyHorizontalAngle = -m_currentFlyHorizontalAngle;
          }
        }
      }

      // The cycle length was rolled once in Start and is reused for every cycle.
      if (owner.LifeTime > m_lastVerticalAngleStartTime + m_currentFlyVerticalAngleChange)
      {
        m_lastVerticalAngleStartTime = (float)owner.LifeTime;
        // The next cycle starts from where the last one ended, so pitch does not jump.
        m_lastVerticalAngleStart = m_flyVerticalAngle.absMin;
        m_flyVerticalAngle = new MinMax() { Min = m_flyVerticalAngleFrom.Random(), Max = m_flyVerticalAngleTo.Random() };
      }

      var lerpVal = Utils.MapRangeClamp((float)owner.LifeTime, m_lastVerticalAngleStartTime, m_lastVerticalAngleStartTime + m_currentFlyVerticalAngleChange, 0f, 1f);
      float verticalAngle;
      // The first half rises from the last start to absMax and the second half falls to absMin.
      // With a 4 s cycle begun at lifetime 10, lifetime 12 gives lerpVal 0.5 and the absMax angle.
      if (lerpVal <= 0.5f)
      {
        verticalAngle = Utils.MapRange(lerpVal, 0f, 0.5f, m_lastVerticalAngleStart, m_flyVerticalAngle.absMax);
      }
      else
      {
        verticalAngle = Utils.MapRange(lerpVal, 0.5f, 1f, m_flyVerticalAngle.absMax, m_flyVerticalAngle.absMin);
      }
      owner.transform.rotation = flatRotation * Quaternion.AngleAxis(verticalAngle, new Vector3(-1f, 0f, 0f));
      owner.move();
    }

    public override AnimalBehaviour owner
    {
      get
      {
        return base.owner;
      }

      // Loads the pitch ranges and the randomize interval from the new owner's settings whenever
      // owner is assigned.
      set
      {
        base.owner = value;

        m_flyVerticalAngleFrom = value.settings.getMinMax("flyVerticalAngleFrom");
        m_flyVerticalAngleTo = value.settings.getMinMax("flyVerticalAngleTo");
        m_flyVerticalAngleChange = value.settings.getMinMax("flyVerticalAngleChange");
        m_flyHorizontalAngleRandomize = value.settings.getMinMax("flyHorizontalAngleRandomize");
      }
    }

  }
}
