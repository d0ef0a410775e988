using UnityEngine;
using System.Collections.Generic;
using ClientConnection.EnumTypes;
using Animals;
using Model;
using PathFinding;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using LocalGame.LocalModel;
using ClientConnection;
using Animal = Animals.Animal;
using Species = Animals.Species;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// Scene component holding the test-mode spawn filters and start settings. Get returns the instance
/// whose Start ran last.
/// </summary>
public class StartLocalGame : MonoBehaviour
{
    /// <summary>
    /// Null until Start runs, so Get returns null before then.
    /// </summary>
    static private StartLocalGame m_singleton;

    //STARTUP SETTINGS

    [Header("SpawnPoint passed to location when running it in local game.")]
    public  LocalInitialSpawnInfo initialSpawnPoint = new LocalInitialSpawnInfo();
    public  Weather DefaultWeather;

/// <summary>
/// Species Xmlid that may get spawned on location, use * and ? in mask. Changing this when the game is running works OK.
/// </summary>
    [Header("Species Xmlid that may get spawned on location, use * and ? in mask. Changing this when the game is running works OK.")]
    public string canSpawnSpeciesMask = "*";
    [Header("Scale animal size")]
    public float scaleAnimals = 1.0f;

/// <summary>
/// Stars, color and genders that may get spawned on location. Changing this when the game is running works OK.
/// </summary>
    [Header("Stars, color and genders that may get spawned on location. Changing this when the game is running works OK.")]
    public  bool canSpawnStars0 = true;
    public  bool canSpawnStars1 = true;
    public  bool canSpawnStars2 = true;
    public  bool canSpawnStars3 = true;

    public bool animalGlow = false;
    public Color animalGlowColor;
    public int playerPositionIndex = 0;

    public  bool canSpawnColorNormal = true;
    public  bool canSpawnColorAlbino = true;
    public  bool canSpawnColorMelanistic = true;

    public  bool canSpawnGenderMale = true;
    public  bool canSpawnGenderFemale = true;


    ///////////////////////



    public  string LocationXmlid = "location.demo";
    public  string WeaponXmlid = "rifle.1";

    public bool DrawGraphPointsGizmos;
    private List<Vector3> m_verticesWorldCoords;

    public Vector3[] DebugGabrielGraphPositions = new Vector3[]{ new Vector3(194.4f, 15.84f, 130.35f), new Vector3(207.93f, 15.84f, 140.93f), new Vector3(183.21f, 15.84f, 146.47f) };


    /// <summary>
    /// The singleton is assigned before the additive load, so code in initial_scene can already
    /// reach StartLocalGame.Get.
    /// </summary>
    void Start()
    {
        m_singleton = this;

        SceneManager.LoadScene("initial_scene", LoadSceneMode.Additive);
    }

    static public StartLocalGame Get
    {
        get { return m_singleton; }
    }



    /// <summary>
    /// Test wether should spawn instance of this species
    /// </summary>
    /// <returns><c>true</c>, if spawn is allowed, <c>false</c> otherwise.</returns>
    /// <param name="species">Species whose instance are about to be spawned.</param>
    public  bool canSpawnSpecies(Species species)
    {
        return species.Xmlid.matchesWildcard(canSpawnSpeciesMask);
    }

    /// <summary>
    /// Test wether should spawn instance with this number of stars
    /// </summary>
    /// <returns><c>true</c>, if spawn is allowed, <c>false</c> otherwise.</returns>
    /// <param name="stars">Number of stars</param>
    public  bool canSpawnStars(uint stars)
    {
        // Only 0 to 3 are valid; any other value throws.
        switch(stars)
        {
            case 0:
                return canSpawnStars0;
            case 1:
                return canSpawnStars1;
            case 2:
                return canSpawnStars2;
            case 3:
                return canSpawnStars3;
            default:
                throw new Exception("canSpawnStars stars? "+stars);
        }
    }

    /// <summary>
    /// Test wether should spawn instance of this color
    /// </summary>
    /// <returns><c>true</c>, if spawn is allowed, <c>false</c> otherwise.</returns>
    /// <param name="color">Animal color</param>
    public  bool canSpawnColor(AnimalColor color)
    {
        switch(color)
        {
            case  AnimalColor.ALBINO:
                return canSpawnColorAlbino;
            case AnimalColor.MELANISTIC:
                return canSpawnColorMelanistic;
            case AnimalColor.NORMAL:
                return canSpawnColorNormal;
            // Mixed colour is never allowed, whatever the flags say.
            case AnimalColor.MIXED:
                return false;
            default:
                throw new Exception("canSpawnColor color? "+color);
        }
    }

    /// <summary>
    /// Test wether should spawn instance of this gender
    /// </summary>
    /// <returns><c>true</c>, if spawn is allowed, <c>false</c> otherwise.</returns>
    /// <param name="gender">Animal gender</param>
    public  bool canSpawnGender(Gender gender)
    {
        switch(gender)
        {
            case  Gender.MALE:
                return canSpawnGenderMale;
            case  Gender.FEMALE:
                return canSpawnGenderFemale;
            default:
                throw new Exception("canSpawnGender gender?"+gender);
        }
    }

    /// <summary>
    /// Test wether should spawn this animal instance
    /// </summary>
    /// <returns><c>true</c>, if spawn is allowed, <c>false</c> otherwise.</returns>
    /// <param name="animal">Animal instance</param>
    public  bool canSpawn(Animal animal)
    {
        // The && chain stops at the first false check. So an out-of-range star value throws only
        // when species, colour and gender have all passed.
        return  canSpawnSpecies(animal.Species) 
             && canSpawnColor(animal.Color) 
             && canSpawnGender(animal.Gender) 
             && canSpawnStars(animal.Stars);
    }

    /// <summary>
    /// Caches the graph vertices once, when drawing is on and the scene graph exists. The list is
    /// never rebuilt, so later graph changes are not shown. Toggling the flag keeps the old points.
    /// </summary>
    void FixedUpdate()
    {
        if(DrawGraphPointsGizmos && m_verticesWorldCoords == null && CompassCreator.m_sceneGraph != null)
        {
            m_verticesWorldCoords = new List<Vector3>();
            var verticesCoords = CompassCreator.m_sceneGraph.getVerticesInWorldCoords().ToArray(); // Y -> Z
            for(int i = 0; i < verticesCoords.Length; i++)
            {
                Vector3 vertexPosition = verticesCoords[i]; //pobranie koordynatów wierzchołków
                // The graph's 2D y becomes world z, at a fixed height of 20. For example, vertex
                // (5, 7) is drawn at (5, 20, 7).
                m_verticesWorldCoords.Add(new Vector3(vertexPosition.x, 20f, vertexPosition.y));
            }
        }
    }

    /// <summary>
    /// Draws nothing until FixedUpdate has filled the cache during play. Each vertex is a red
    /// sphere of radius 0.5.
    /// </summary>
    void OnDrawGizmos()
    {
        if(DrawGraphPointsGizmos && m_verticesWorldCoords != null)
        {
            foreach(var pos in m_verticesWorldCoords)
            {
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(pos, 0.5f);
            }
        }
    }

} //StartLocalGame
