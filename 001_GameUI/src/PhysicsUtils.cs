/*
 * Wraps Unity physics queries with layer masks built from named layers, and assigns or checks
 * layers over whole object hierarchies. Layer indices are looked up once by initializeLayers and
 * cached in static fields, and each method that reads those fields calls it first. Ground raycasts
 * skip animals, player-on-top objects and layers that ignore gravity. Animal sight linecasts skip
 * AI-invisible and player-on-top layers. Projectile raycasts skip the layers that ignore
 * projectiles, and water. raycastThrough repeats a default raycast past unwanted hits until it
 * reaches a given collider.
 */
using UnityEngine;

public static class PhysicsUtils
{
    /// <summary>
    /// Offset added along the ray when restarting it past a hit, so the next cast does not start on
    /// the surface it just hit.
    /// </summary>
    public const float RayEpsilonToShootThrough = 0.01f;        // To prevent hitting point of that ray as next target

    private static bool m_layersInitialized;
    private static int m_layerIgnoreAIVisibility;           // To not interfere with RaycastAllMovingForward
    private static int m_layerPlayerOnTop;                  // Physics interactions are the same as for player
    private static int m_layerPlayerOnTopAmmo;              // Physics interactions are the same as for player but pickable by rayshot
    private static int m_layerIgnoreGravityAndProjectiles;  // Ignores gravity physics and normal projectiles
    private static int m_layerAnimal;                       // To exclude animal detection
    private static int m_layerWeaponUpgrade;                // To include in linear projection collision testing for weapon upgrade selection
    private static int m_layerSimpleIgnoreProjectiles;      // To not reflect bullets
    private static int m_layerUI;                           // For touch screen physics ignoring
    private static int m_layerWater;                        // Used to compare against when detecting height for animal's buoyancy
    /// <summary>
    /// Simple-ignore, ignore-gravity-and-projectiles and water; the projectile raycasts clear each
    /// of these bits from their mask.
    /// </summary>
    private static int[] m_layersIgnoringProjectiles;


    public const string TAG_TOO_TALL_TO_STAND_ON = "To Tall To Stand On";
    public const float HEIGHT_ABOVE_TERRAIN = 10000f;

    /// <summary>
    /// Runs its lookups only once, guarded by m_layersInitialized. LayerMask.NameToLayer returns -1
    /// for an undefined name, and in C# 1 &lt;&lt; -1 shifts by 31.
    /// </summary>
    private static void initializeLayers()
    {
        if (!m_layersInitialized)
        {
            m_layerIgnoreAIVisibility = LayerMask.NameToLayer("Ignore AI Visibility");
            m_layerPlayerOnTop = LayerMask.NameToLayer("Player On Top");
            m_layerPlayerOnTopAmmo = LayerMask.NameToLayer("Player On Top Ammo");
            m_layerIgnoreGravityAndProjectiles = LayerMask.NameToLayer("Ignore Gravity And Projectiles");
            m_layerAnimal = LayerMask.NameToLayer("Animal");
            m_layerWeaponUpgrade = LayerMask.NameToLayer("Weapon Upgrade");
            m_layerSimpleIgnoreProjectiles = LayerMask.NameToLayer("Simple Ignore Projectiles");
            m_layerUI = LayerMask.NameToLayer("UI");
            m_layerWater = LayerMask.NameToLayer("Water");

            m_layersIgnoringProjectiles = new [] {m_layerSimpleIgnoreProjectiles, m_layerIgnoreGravityAndProjectiles, m_layerWater};

            m_layersInitialized = true;
        }
    }

    public static int layerWeaponUpgrade
    {
        get { initializeLayers(); return m_layerWeaponUpgrade; }
    }

    public static int layerPlayerOnTop
    {
        get { initializeLayers(); return m_layerPlayerOnTop; }
    }

    public static int layerAnimal
    {
        get { initializeLayers(); return m_layerAnimal; }
    }

    public static int layerUI
    {
        get { initializeLayers(); return m_layerUI; }
    }

    /// <summary>
    /// Only logs a warning for each object in the hierarchy whose layer differs; it never changes a
    /// layer. It recurses depth-first through all descendants.
    /// </summary>
    public static void assertLayer(string name, GameObject go, int layer)
    {
        if (go.layer != layer)
            Log.Warning($"Layer of all gameobjects within must be {layer}, not satisfied for {name} - {go.name}");
        foreach (Transform childTransform in go.transform)
            assertLayer(name, childTransform.gameObject, layer);
    }

    public static void assertLayerPlayerOnTop(string name, GameObject go)
    {
        initializeLayers();
        recursivelySetLayer(name, go, m_layerPlayerOnTop);
    }

    public static void assertLayerPlayerOnTopAmmo(string name, GameObject go)
    {
        initializeLayers();
        assertLayer(name, go, m_layerPlayerOnTopAmmo);
    }
	
    public static void assertLayerAnimal(string name, GameObject go)
    {
        initializeLayers();
        assertLayer(name, go, m_layerAnimal);
    }

    /// <summary>
    /// Sets the layer on go and then on every descendant, depth-first.
    /// </summary>
    public static void recursivelySetLayer(string name, GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform childTransform in go.transform)
            recursivelySetLayer(name, childTransform.gameObject, layer);
    }

    /// <summary>
    /// Has the same outcome as recursivelySetLayer on the root with the cached player-on-top layer;
    /// the next two methods follow the same pattern for their layers.
    /// </summary>
    public static void recursivelySetLayerPlayerOnTop(string name, GameObject go)
    {
        initializeLayers();
        go.layer = m_layerPlayerOnTop;
        foreach (Transform childTransform in go.transform)
            recursivelySetLayer(name, childTransform.gameObject, m_layerPlayerOnTop);
    }

    public static void recursivelySetLayerPlayerOnTopAmmo(string name, GameObject go)
    {
        initializeLayers();
        go.layer = m_layerPlayerOnTopAmmo;
        foreach (Transform childTransform in go.transform)
            recursivelySetLayer(name, childTransform.gameObject, m_layerPlayerOnTopAmmo);
    }

    public static void recursivelySetLayerAnimal(string name, GameObject go)
    {
        initializeLayers();
        go.layer = m_layerAnimal;
        foreach (Transform childTransform in go.transform)
            recursivelySetLayer(name, childTransform.gameObject, m_layerAnimal);
    }

    // Raycast result is only physics ground, not physics ground + player (or whatever player must not contain)
    public static bool raycastGravity(Vector3 point, out RaycastHit hit)
    {
        return raycastGravity(point, -Vector3.up, out hit);
    }

    // Raycast result is only physics ground, not physics ground + player (or whatever player must not contain)
    // Direction normalized
    public static bool raycastGravity(Vector3 point, Vector3 direction, out RaycastHit hit)
    {
        initializeLayers();

        // The ~4 clears bit 2, which is Unity's built-in Ignore Raycast layer. Each further term
        // clears one more named layer's bit, so the ray reports only the surfaces left.
        int layerMask = ~4 & ~(1 << m_layerIgnoreAIVisibility) & ~(1 << m_layerAnimal) & ~(1 << m_layerPlayerOnTop) & ~(1 << m_layerPlayerOnTopAmmo) & ~(1 << m_layerIgnoreGravityAndProjectiles);
        return raycastGravityWithMask(point, direction, layerMask, out hit);
    }

    // Raycast result is only physics ground + water, not physics ground + water + player (or whatever player must not contain)
    // Direction normalized
    public static bool raycastGravityWithWater(Vector3 point, Vector3 direction, out RaycastHit hit)
    {
        initializeLayers();

        // Since & binds tighter than |, the water bit is ORed onto the whole exclusion mask built
        // after it.
        int layerMask = (1 << m_layerWater) | ~4 & ~(1 << m_layerIgnoreAIVisibility) & ~(1 << m_layerAnimal) & ~(1 << m_layerPlayerOnTop) & ~(1 << m_layerPlayerOnTopAmmo) & ~(1 << m_layerIgnoreGravityAndProjectiles);
        return raycastGravityWithMask(point, direction, layerMask, out hit);
    }

    // Direction normalized
    public static bool raycastGravityWithMask(Vector3 point, Vector3 direction, int layerMask, out RaycastHit hit)
    {
        Ray ray = new Ray(point, direction);
        // Uses unlimited distance, so any qualifying collider along the direction counts.
        bool didIt = Physics.Raycast(ray, out hit, Mathf.Infinity, layerMask);

        return didIt;
    }

    // Raycast result is only physics ground, not physics ground + player (or whatever player must not contain)
    public static bool linecastAnimalSight(Vector3 p0, Vector3 p1)
    {
        initializeLayers();

        // Unlike raycastGravity, this mask keeps animals and ignore-gravity layers, so they block
        // sight.
        int layerMask = ~4 & ~(1 << m_layerIgnoreAIVisibility) & ~(1 << m_layerPlayerOnTop) & ~(1 << m_layerPlayerOnTopAmmo);
        return Physics.Linecast(p0, p1, layerMask);
    }

    // but exclude too small slopes
    public static bool linecastAnimalSight(Vector3 p0, Vector3 p1, float slopeIgnore, float currentRotationY, out bool turnRight, out Vector3 obstaclePoint)
    {
        initializeLayers();

        obstaclePoint = Vector3.zero;

        int layerMask = ~4 & ~(1 << m_layerIgnoreAIVisibility) & ~(1 << m_layerPlayerOnTop) & ~(1 << m_layerPlayerOnTopAmmo);
        RaycastHit hitInfo;
        bool linecastResult = Physics.Linecast(p0, p1, out hitInfo, layerMask);
        // Hits whose normal lies within slopeIgnore degrees of straight up are not obstacles. For
        // example, with slopeIgnore 30 a 20° slope is ignored, while a 45° face still counts.
        if (linecastResult && Vector3.Angle(hitInfo.normal, Vector3.up) < slopeIgnore)
            linecastResult = false;

        if (linecastResult)
        {
            // Flattening the reversed normal gives a horizontal heading that points into the
            // obstacle.
            Vector3 newRotation = -hitInfo.normal;
            newRotation.y = 0;

            float newRotationY = Quaternion.LookRotation(newRotation, Vector3.up).eulerAngles.y;
            currentRotationY = Mathf.Repeat(currentRotationY, 360);
            float i = newRotationY - currentRotationY;

            // Both angles lie in [0, 360), so i lies in (-360, 360). turnRight is false when the
            // shorter turn to that heading is positive yaw. New 90 with current 0 gives i = 90, so
            // false. New 10 with current 350 gives i = -340, so false. New 350 with current 10
            // gives i = 340, so true.
            turnRight = !((i >= 0 && i < 180) || i < -180);

            obstaclePoint = hitInfo.point;
        }
        else
            turnRight = false;

        return linecastResult;
    }

    public static bool raycastProjectile(Ray ray, out RaycastHit hit, float distance)
    {
        initializeLayers();

        // Clears bit 2 (Ignore Raycast), then the loop clears each layer in
        // m_layersIgnoringProjectiles, so water does not stop projectiles.
        int layerMask = ~4;
        foreach (int ignoredLayer in m_layersIgnoringProjectiles)
            layerMask &= ~(1 << ignoredLayer);
        return Physics.Raycast(ray, out hit, distance, layerMask);
    }

    public static RaycastHit[] raycastProjectileAll(Ray ray, float distance)
    {
        initializeLayers();

        int layerMask = ~4;
        foreach (int ignoredLayer in m_layersIgnoringProjectiles)
            layerMask &= ~(1 << ignoredLayer);
        // Returns every hit within distance under the same mask as raycastProjectile. Unity does
        // not sort RaycastAll results by distance.
        return Physics.RaycastAll(ray, distance, layerMask);
    }

    // So that we can shoot through transparent objects and such
    public static RaycastHit? raycastThrough(Ray ray, Collider wantedCollder)
    {
        // Casts at most 10 rays. Each cast uses Unity's default layer mask and unlimited distance.
        for (int numIter = 0; numIter < 10; ++numIter)       // Just to prevent infinite loop
        {
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo))
            {
                if (hitInfo.collider == wantedCollder)
                {
                    return hitInfo;
                }
                else
                {
                    // Restarts just beyond the hit point in the same direction, so the hit
                    // collider is passed and later ones can be reached.
                    ray = new Ray(hitInfo.point + ray.direction * RayEpsilonToShootThrough, ray.direction);
                }
            }
            else
                return null;
        }

        // Reached after 10 hits on other colliders. Null is also returned earlier when a cast hits
        // nothing.
        return null;
    }
}
