/*
 * Subclass of BulletTime that adds nothing beyond calling the base constructor.
 */
using UnityEngine;

public class ShortBulletTime : BulletTime
{
    public ShortBulletTime() : base()
    {

    }
}
