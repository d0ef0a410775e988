/*
 * While the context is scared, this node turns the owner each update toward the point mirrored
 * away from owner.context.avoidPoint and then moves it. The turn is limited to deltaTime times the
 * animator's rotationSpeed per frame.
 */
namespace Animals
{
  using UnityEngine;

  class FlyFromEnemyWhenScaredNode : ContinuousNode
  {
    public FlyFromEnemyWhenScaredNode()
    {
    }

    protected override bool StartCondition()
    {
      return context.scared;
    }

    protected override void Start()
    {
      base.Start();
    }

    void rotateTo(Vector3 target)
    {
      var quat = Quaternion.LookRotation(target - owner.Position);
      owner.transform.rotation = Quaternion.RotateTowards(owner.transform.rotation, quat, Time.deltaTime * owner.AnimalAnimator.rotationSpeed);
    }

    void rotateFrom(Vector3 scaryTarget)
    {
      // Reflecting the threat through the owner gives the escape point: owner at (0,0,0) and
      // threat at (3,0,0) give (-3,0,0).
      rotateTo(2 * owner.Position - scaryTarget);
    }

    protected override void updateContinuous()
    {
      base.updateContinuous();
      Utils.Assert(owner.context.avoidPoint.HasValue, "Assertion failed");
      rotateFrom(owner.context.avoidPoint.Value);
      owner.move();
    }
  }
}
