/*
 * Watches, for one animal, whether the player is within the flyDisposeRadius setting. Once the
 * player is found inside, the next check waits 1.5 seconds of the owner's LifeTime; while the
 * player stays outside, every update checks again.
 */
using UnityEngine;

namespace Animals
{
  public class AnimalComponentFlyRadius : AnimalComponent
  {
    const double UPDATE_DELAY = 1.5;
    double m_updateTime;
    float m_flyDisposeRadius;

    public AnimalComponentFlyRadius(AnimalBehaviour an_owner)
      : base(an_owner)
    {
      m_flyDisposeRadius = an_owner.settings.getFloat("flyDisposeRadius");
    }

    public override void update()
    {
      base.update();

      if (Player.Get != null && owner.LifeTime > m_updateTime)
      {
        var distToPlayerSqr = (Player.Get.transform.position - owner.Position).sqrMagnitude;
        if (distToPlayerSqr <= m_flyDisposeRadius.Sqr())
        {
          m_updateTime = owner.LifeTime + UPDATE_DELAY;
        }
      }
    }
  }
}
