/*
 * Moves projectile entities each frame and reports their hits, using entity systems that share
 * component data. A ballistic shot gets a tiny RaytraceComponent segment when it is added. Each
 * update then slides that segment forward to the trajectory point for the elapsed time, while a
 * laser gets one fixed long segment. Scene raytracing casts each segment and fires the hit
 * callback once, expiry fires it with no hit, and the spawn and positioning systems keep an ammo
 * GameObject at the segment end. TrajectoryRaycaster maps a calculator's 2D path of horizontal
 * distance and height into world points and can march along it to find a hit time.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using UnityEngine;

namespace Projectiles
{
  public class SystemPositionBallistics : EntitySystemBase
  {
    /// <summary>
    /// Picks up entities that carry both a StartComponent and a BallisticProjectileComponent.
    /// </summary>
    public SystemPositionBallistics() : base ( new Aspect( typeof(StartComponent), typeof(BallisticProjectileComponent) ) )
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                    List< Entity > removed, List< Entity > changed )
    {
      base.updateAll( entities, added, removed, changed );

      // Time is sampled once, so every projectile in this pass is advanced to the same instant.
      float t = Time.time;

      // Added entities are handled before the move loop, so an entity added in this pass already
      // has the RaytraceComponent that move reads.
      foreach (var e in added)
      {
        addNew( e );
      }

      foreach( var pair in entities )
      {
        move( pair.Value, t );
      }
    }

    void addNew( Entity e )
    {
      var cStart = e.getComponent< StartComponent >();

      var cRaytrace = new RaytraceComponent();
      // The first segment lies just behind the launch point, from 0.02 to 0.01 units back along
      // the direction. With origin (0,0,0) and direction (0,0,1) it runs from z -0.02 to z -0.01,
      // so the first move starts its segment 0.01 behind the launch point.
      cRaytrace.origin = cStart.startRay.origin - cStart.startRay.direction * 0.02f;
      cRaytrace.end = cStart.startRay.origin - cStart.startRay.direction * 0.01f;
      cRaytrace.direction = cStart.startRay.direction;
      e.addComponent< RaytraceComponent >( cRaytrace );
    }

    void move( Entity e, float t )
    {
      var cStart = e.getComponent< StartComponent >();
      var cBallistics = e.getComponent< BallisticProjectileComponent >();
      var cRaytrace = e.getComponent< RaytraceComponent >();
      // Seconds since launch are fed to the trajectory, so the position depends only on elapsed
      // time and not on how many frames have run.
      var time = t - cStart.startTime;

      // The previous end becomes the new origin, so consecutive segments join end to end and the
      // casts cover the whole path with no gaps between frames.
      cRaytrace.origin = cRaytrace.end;
      cRaytrace.end = cBallistics.raycaster.calculatePosition( time );
      // If the projectile has not moved, the difference is zero and Unity's normalized returns a
      // zero vector.
      cRaytrace.direction = (cRaytrace.end - cRaytrace.origin).normalized;
      cRaytrace.valueUpdated();
    }
  }

  internal class SystemPositionGameObjects : EntitySystemBase
  {
    /// <summary>
    /// Positions the visible object of any entity that has both a raycast segment and a GameObject.
    /// </summary>
    public SystemPositionGameObjects() : base ( new Aspect( typeof(RaytraceComponent), typeof(GOComponent) ) )
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                      List< Entity > removed, List< Entity > changed )
    {
      base.updateAll( entities, added, removed, changed );

      foreach( var pair in entities )
      {
        updateGO( pair.Value );
      }
    }

    void updateGO( Entity e )
    {
      var cRaytrace = e.getComponent< RaytraceComponent >();
      var cGO = e.getComponent< GOComponent >();

      cGO.gameObject.transform.position = cRaytrace.end;
      // LookRotation aims local forward along the travel direction. The extra 90 degree turn about
      // X first maps the model's local up onto forward, so the object's up axis ends up pointing
      // along the flight path.
      cGO.gameObject.transform.rotation = Quaternion.LookRotation( cRaytrace.direction ) * Quaternion.AngleAxis( 90, new Vector3( 1, 0, 0 ) );
    }
  }

  public class SystemPositionLasers : EntitySystemBase
  {
    public SystemPositionLasers() : base ( new Aspect( typeof(StartComponent), typeof(LaserProjectileComponent)))
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                      List< Entity > removed, List< Entity > changed )
    {
      base.updateAll( entities, added, removed, changed );

      // Only new entities are handled: a laser's segment is set once and never moved afterwards.
      foreach (var e in added)
      {
        addNew( e );
      }
    }

    void addNew( Entity e )
    {
      var cStart = e.getComponent< StartComponent >();

      var cRaytrace = new RaytraceComponent();
      cRaytrace.origin = cStart.startRay.origin;
      // With a unit-length direction, the beam segment is 300 world units long and starts exactly
      // at the launch origin.
      cRaytrace.end = cStart.startRay.origin + cStart.startRay.direction * 300;
      cRaytrace.direction = cStart.startRay.direction;
      e.addComponent< RaytraceComponent >( cRaytrace );
    }
  }

  public class SystemRemoveExpired : EntitySystemBase
  {
    public SystemRemoveExpired() : base ( new Aspect( typeof(StartComponent), typeof(HitCallbackComponent) ) )
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                    List< Entity > removed, List< Entity > changed )
    {
      base.updateAll( entities, added, removed, changed );

      float t = Time.time;

      foreach( var pair in entities )
      {
        test( pair.Value, t );
      }
    }

    void test( Entity e, float t )
    {
      var cStart = e.getComponent< StartComponent >();
      var time = t - cStart.startTime;

      // A projectile with lifetime 2 launched at time 10 reaches this branch from time 12 on, and
      // the callback gets null instead of a Hit.
      if( cStart.lifetime <= time )
      {
        var cHitCallback = e.getComponent< HitCallbackComponent >();
        cHitCallback.callbackOnHit( e, null );
      }
    }
  }

  // SCENE RAYTRACE SYSTEM
  internal class SystemSceneRaytrace : EntitySystemBase
  {
    /// <summary>
    /// HitCallbackComponent is part of the match, so once test removes it the entity drops out of
    /// this system and is not tested again.
    /// </summary>
    public SystemSceneRaytrace() : base ( new Aspect( typeof(StartComponent), typeof(RaytraceComponent),
                                                   typeof(HitCallbackComponent) ) )
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                      List< Entity > removed, List< Entity > changed )
    {
      base.updateAll( entities, added, removed, changed );

      foreach( var pair in entities )
      {
        test( pair.Value );
      }
    }

    void test( Entity e )
    {
      var cRaytrace = e.getComponent< RaytraceComponent >();

      var ray = new Ray( cRaytrace.origin, cRaytrace.direction );
      // The cast is limited to this frame's segment length, so only the stretch travelled since
      // the last update is checked.
      var length = (cRaytrace.end - cRaytrace.origin).magnitude;

      Hit hit = Hit.Cast( ray, length );
      // Any result other than NothingHit counts as a hit.
      if( !( hit is NothingHit ) )
      {
        var cHitCallback = e.getComponent< HitCallbackComponent >();
        cHitCallback.callbackOnHit( e, hit );

        // Removing the callback component makes the hit report fire once per entity. It also takes
        // the entity out of SystemRemoveExpired, whose match needs the same component.
        e.removeComponent< HitCallbackComponent >();
      }
    }
  }

  // GAMEOBJECT SPAWN SYSTEM
  internal class SystemSpawnGameObjects : EntitySystemBase
  {
    /// <summary>
    /// Maps each entity id to the GameObject spawned for it, so removeGO can destroy the object
    /// using the id alone.
    /// </summary>
    Dictionary< int, GameObject > m_gameObjects = new Dictionary< int, GameObject >();

    public SystemSpawnGameObjects() : base ( new Aspect( typeof(AmmoComponent) ) )
    {
    }

    protected override void updateAll( SortedList< int, Entity > entities, List< Entity > added,
                                      List< Entity > removed, List< Entity > changed )
    {
      foreach( var e in added )
      {
        addGO( e );
      }

      foreach( var e in removed )
      {
        removeGO( e );
      }

      base.updateAll( entities, added, removed, changed );
    }

    void addGO( Entity e )
    {
      var cAmmo = e.getComponent< AmmoComponent >();

      GameObject gameObject = cAmmo.ammo.instantiate( false );
      // Dictionary.Add throws if the same entity id is spawned twice without a removal in between.
      m_gameObjects.Add( e.getId(), gameObject );

      var cGO = new GOComponent();
      cGO.gameObject = gameObject;
      e.addComponent< GOComponent >( cGO );
    }

    void removeGO( Entity e )
    {
      GameObject gameObject;

      // Ids never spawned here are ignored. Unity defers the Destroy to the end of the frame.
      if( m_gameObjects.TryGetValue( e.getId(), out gameObject ) )
      {
        UnityEngine.Object.Destroy( gameObject );
        m_gameObjects.Remove( e.getId() );
      }
    }
  }

  /// <summary>
  /// Builds a single quad mesh at startup and draws it with the target material loaded from
  /// resources.
  /// </summary>
  class TargetSprite : MonoBehaviour
  {
    Material materialTarget;

    void Start()
    {
      materialTarget = Utils.ResourcesLoad< Material >( "Materials/Trajectory/material_target" );

      MeshFilter filter = this.gameObject.AddComponent< MeshFilter >();
      // The first UV set covers the whole texture, 0 to 1, and the second carries the quad's
      // corners as a square from -1 to 1.
      filter.sharedMesh = buildMesh( new Rect( 0, 0, 1, 1 ), new Rect( -1, -1, 2, 2 ) );

      var renderer = this.gameObject.AddComponent< MeshRenderer >();
      renderer.material = materialTarget;
    }

    Mesh buildMesh( Rect uv_rect, Rect rectangle )
    {
      // Create mesh
      Mesh mesh = new Mesh();

      // Corners are ordered top-left, top-right, bottom-left, bottom-right, matching the UV
      // arrays, which gives the two triangles 0-1-2 and 2-1-3.
      int[] triangles = new int[] {
        0, 1, 2, 2, 1, 3
      };
      // All four vertices sit at the local origin; the only per-corner layout is the -1 to 1
      // square in uv2.
      Vector3[] vertices = new Vector3[] {
        new Vector3( 0, 0, 0 ),
        new Vector3( 0, 0, 0 ),
        new Vector3( 0, 0, 0 ),
        new Vector3( 0, 0, 0 )
      };
      Vector2[] uvs = new Vector2[] {
        new Vector2( uv_rect.xMin, uv_rect.yMax ), new Vector2( uv_rect.xMax, uv_rect.yMax ),
        new Vector2( uv_rect.xMin, uv_rect.yMin ), new Vector2( uv_rect.xMax, uv_rect.yMin )
      };
      Vector2[] uv2 = new Vector2[] {
        new Vector2( rectangle.xMin, rectangle.yMax ), new Vector2( rectangle.xMax, rectangle.yMax ),
        new Vector2( rectangle.xMin, rectangle.yMin ), new Vector2( rectangle.xMax, rectangle.yMin )
      };
      mesh.Clear();
      mesh.vertices = vertices;
      mesh.uv = uvs;
      mesh.uv2 = uv2;

      mesh.subMeshCount = 1;
      mesh.SetTriangles( triangles, 0 );

      return mesh;
    }

    void Update()
    {
    }
  }

  // Trajectory calculators
  public abstract class TrajectoryCalculator
  {
    /// <summary>
    /// initialize overwrites this; 10 only holds before initialize runs.
    /// </summary>
    float m_gravity = 10; // used by parabolic version
    float m_inclination;

    // in the coords reference system of the terrain
    float m_velocity;

    // horizontal and vertical velocity of the shot on the terrain space
    float m_horizontalVelocity;
    float m_verticalVelocity;

    protected TrajectoryCalculator()
    {
    }

    /// Returns the position of a shot at time `t` in the terrain coords reference system (2D)
    public abstract Vector2 calculatePosition( float t );

    public float inclination
    {
      get { return m_inclination; }
    }

    public float gravity
    {
      get { return m_gravity; }
    }

    /// <summary>
    /// Splits the launch speed into components, with inclination in radians as Mathf.Cos and
    /// Mathf.Sin expect. Speed 20 at 0.5236 rad (30 degrees) gives horizontal 17.32 and vertical
    /// 10. This must run before calculatePosition, which reads these values.
    /// </summary>
    public virtual void initialize( float inclination, float velocity, float gravity )
    {
      m_inclination = inclination;
      m_gravity = gravity;
      m_velocity = velocity;

      m_horizontalVelocity = calculateHorizontalVelocity( m_velocity, m_inclination );
      m_verticalVelocity = calculateVerticalVelocity( m_velocity, m_inclination );
    }

    public float horizontalVelocity
    {
      get { return m_horizontalVelocity; }
    }

    public float verticalVelocity
    {
      get { return m_verticalVelocity; }
    }

    float calculateInitialVelocity( float range, float gravity )
    {
      return Mathf.Sqrt( range * gravity );
    }

    float calculateHorizontalVelocity( float velocity, float inclination )
    {
      return velocity * Mathf.Cos( inclination );
    }

    float calculateVerticalVelocity( float velocity, float inclination )
    {
      return velocity * Mathf.Sin( inclination );
    }
  }

  public class ParabolicTrajectoryCalculator : TrajectoryCalculator
  {
    public ParabolicTrajectoryCalculator()
    {
    }

    /// <summary>
    /// Projectile motion with gravity pulling down. Horizontal 17.32, vertical 10 and gravity 10 at
    /// t = 1 give (17.32, 5), and at t = 2 the height is back to 0.
    /// </summary>
    public override Vector2 calculatePosition( float t )
    {
      // y = t * v0y + t * t * a / 2;
      return new Vector2( horizontalVelocity * t, verticalVelocity * t - 0.5f * gravity * t * t );
    }
  }

  // this calculator is used only for visualization needs
  public class LinearTrajectoryCalculator : TrajectoryCalculator
  {
    public LinearTrajectoryCalculator()
    {
    }

    public override Vector2 calculatePosition( float t )
    {
      // Same as the parabolic path without the gravity term: a straight line at the launch
      // inclination.
      return new Vector2( horizontalVelocity * t, verticalVelocity * t );
    }
  }

  public class TrajectoryRaycaster
  {
    /// <summary>
    /// Set by initialize, and every position and raycast method reads it, so initialize must be
    /// called first.
    /// </summary>
    public TrajectoryCalculator m_trajectoryCalculator;

    Vector3 m_shootDirection;
    float   m_inclination;
    Vector3 m_shootPosition       = new Vector3( 0, 0, 0 );
    Vector2 m_horizontalDirection = new Vector2( 0, 0 );

    public TrajectoryRaycaster()
    {
    }

    public void initialize( TrajectoryCalculator trajectoryCalculator, Vector3 position, Vector3 direction, float velocity )
    {
      m_trajectoryCalculator = trajectoryCalculator;

      m_shootPosition  = position;
      m_shootDirection = direction;

      // Horizontal heading in the XZ plane, stored as (x, z). For example, direction (3, 4, 0)
      // gives horizontal length 3 and heading (1, 0).
      m_horizontalDirection = new Vector2( m_shootDirection.x, m_shootDirection.z );
      float horizontalLength = m_horizontalDirection.magnitude;
      m_horizontalDirection /= horizontalLength;

      Vector2 direction2D = new Vector2( horizontalLength, m_shootDirection.y );
      direction2D.Normalize();

      // Inclination in radians, positive upward. Continuing the example, direction2D (3, 4)
      // normalizes to (0.6, 0.8), and Asin(0.8) is about 0.927 rad, or 53.13 degrees.
      m_inclination = Mathf.Asin( direction2D.y );
      // Gravity is always passed as 10 here.
      m_trajectoryCalculator.initialize( m_inclination, velocity, 10 );
    }

    /// <summary>
    /// Walks the trajectory in straight chords and raycasts each one, returning the time of the
    /// first hit. It returns maxTime once the point is farther than maxDistance from the launch
    /// point or time passes maxTime.
    /// </summary>
    public float findHitTime( float maxTime, float maxDistance )
    {
      float maxDistanceSqr = maxDistance * maxDistance;
      float previousTime   = 0;
      float currentTime    = previousTime;
      // Uses 32 steps across maxTime, but never a step shorter than 0.05: maxTime 4 gives 0.125,
      // while maxTime 1 would give 0.03125 and is raised to 0.05.
      float timeStep       = maxTime / 32;

      if( timeStep < 0.05f )
      {
        timeStep = 0.05f;
      }

      while( true )
      {
        currentTime += timeStep;

        float hitTime;
        if( raycastBetweenTimes( previousTime, currentTime, out hitTime ) )
        {
          return hitTime;
        }

        Vector3 point = calculatePosition( currentTime );
        // This is the straight-line distance from the launch point, not the path length.
        float distanceSqr = (point - m_shootPosition).sqrMagnitude;
        if( distanceSqr > maxDistanceSqr )
        {
          return maxTime;
        }

        // This is checked after the raycast, so the final chord may reach up to one step past
        // maxTime. A non-positive maxTime still exits after the first step.
        if( currentTime > maxTime )
        {
          return maxTime;
        }

        previousTime = currentTime;
      }
    }

    /// <summary>
    /// Casts along the straight chord between the positions at t0 and t1 and converts a hit
    /// distance back to a time. On a miss, t is set to t1.
    /// </summary>
    public bool raycastBetweenTimes( float t0, float t1, out float t )
    {
      Ray ray = new Ray();

      Vector3 start = calculatePosition( t0 );
      Vector3 end   = calculatePosition( t1 );
      Vector3 direction = end - start;
      float length = direction.magnitude;
      direction /= length;

      ray.origin    = start;
      ray.direction = direction;

      Hit hit = Hit.Cast( ray, length );
      if( !( hit is NothingHit ) )
      {
        // Linear interpolation along the chord: t0 1, t1 1.5, chord length 10 and hit distance 4
        // give 1 + 0.5 * 0.4 = 1.2.
        t = t0 + (t1 - t0) * hit.distance / length;
        return true;
      }

      t = t1;
      return false;
    }

    /// <summary>
    /// Turns a 2D path point into world space: x is spread along the horizontal heading and y is
    /// added as height. Launch (0, 1, 0), heading (1, 0) and path point (17.32, 5) give (17.32, 6,
    /// 0).
    /// </summary>
    public Vector3 calculatePosition( float time )
    {
      Vector2 position = m_trajectoryCalculator.calculatePosition( time );
      Vector3 outPosition = m_shootPosition + new Vector3( m_horizontalDirection.x * position.x, position.y, m_horizontalDirection.y * position.x );
      return outPosition;
    }
  }
}
