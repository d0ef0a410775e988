/// <summary>
/// Managing the hiding and showing of objects that have the 
/// CullPriority.cs attached.
/// </summary>
public class ManagePriorityCulling
{
    /// <summary>
    /// One saved priority per location, stored in PlayerPrefs under this prefix plus the location
    /// name.
    /// </summary>
    private const string KEY_NAME = "lh.cull.priority.";

    public const float DECENT_FPS = 24f;
    public const float POOR_FPS = 17f;
    /// <summary>
    /// m_recentTest starts at 0, so the first sample can be taken on the first update; five samples
    /// at least 2 s apart span at least 8 s of real time.
    /// </summary>
    private const float TEST_DELAY = 2f;
    private const int NUM_TESTS = 5;

    private bool m_doTest;
    private int m_numTests;
    private int m_votes;
    private float m_recentTest;
    private string m_location = string.Empty;
    private CullPriority.EPriority m_startingPriority;

    public CullPriority.EPriority m_priority = CullPriority.EPriority.EXPENDABLE;

    /// <summary>
    /// A saved priority is applied at once. Without one, the test starts from EXPENDABLE and
    /// nothing is applied. Either way, a new round of samples begins.
    /// </summary>
    public void onStartLocation(string location)
    {
        m_location = location;
        if (tryGetPriority(location, out m_startingPriority))
        {
            applyPriority(m_startingPriority);
        }
        else
        {
            m_startingPriority = CullPriority.EPriority.EXPENDABLE;
        }
        
        m_doTest = true;
        m_numTests = NUM_TESTS;
        m_votes = 0;
        m_recentTest = 0f;
    }

    /// <summary>
    /// Each sample below 17 fps counts -2 and each above 24 fps counts +1; anything in between
    /// gives no vote. After the last sample, the adjusted priority is saved.
    /// </summary>
    public void onUpdateLocation()
    {
        if (!m_doTest)
        {
            return;
        }

        float timeNow = UnityEngine.Time.realtimeSinceStartup;
        if (timeNow - m_recentTest < TEST_DELAY)
        {
            return;
        }

        m_recentTest = timeNow;

        float fps = Model.GameContext.Get.fps.getAverageFPS();
        if (fps < POOR_FPS)
        {
            m_votes -= 2;
        }
        else if (fps > DECENT_FPS)
        {
            m_votes++;
        }

        m_numTests--;

        if(m_numTests <=0)
        {
            m_doTest = false;
            // Only saved, not applied; it takes effect the next time onStartLocation runs for this
            // location.
            savePriority(m_location, calculatePriority(m_startingPriority, m_votes, NUM_TESTS));
        }
    }

    /// <summary>
    /// Moves at most one step from the starting priority and stays within EXPENDABLE..NORMAL. Five
    /// good samples give +5 &gt; 3, one step up. Four good and one poor give 4 - 2 = 2, no change.
    /// One poor and four neutral give -2, one step down.
    /// </summary>
    private CullPriority.EPriority calculatePriority(
        CullPriority.EPriority startingPriority, int votes, int numTests)
    {
        CullPriority.EPriority returnPriority = startingPriority;
        if (m_votes <= -1)
        {
            if (returnPriority > CullPriority.EPriority.EXPENDABLE)
            {
                returnPriority -= 1;
                Log.Info("lowering priority to: " + returnPriority.ToString());
            }
        }
        else if (m_votes > 3)
        {
            if (returnPriority < CullPriority.EPriority.NORMAL)
            {
                returnPriority += 1;
                Log.Info("rising priority to: " + returnPriority.ToString());
            }
        }

        return returnPriority;
    }

    /// <summary>
    /// The stored int is cast straight back to the enum; a missing key reports EXPENDABLE and
    /// returns false.
    /// </summary>
    public bool tryGetPriority(string location, out CullPriority.EPriority priority)
    {
        string key = KEY_NAME + location;
        if(!UnityEngine.PlayerPrefs.HasKey(key))
        {
            priority = CullPriority.EPriority.EXPENDABLE;
            return false; 
        }

        priority = (CullPriority.EPriority)UnityEngine.PlayerPrefs.GetInt(key);
        return true;
    }

    private void savePriority(string location, CullPriority.EPriority priority)
    {
        string key = KEY_NAME + location;
        UnityEngine.PlayerPrefs.SetInt(key, (int)priority);
    }
    
    /// <summary>
    /// Objects whose priority is at or below the chosen level are activated and the rest
    /// deactivated.
    /// </summary>
    public void applyPriority(CullPriority.EPriority priority)
    {
        m_priority = priority;

        CullPriority[] objects = UnityEngine.Object.FindObjectsOfType<CullPriority>();
        foreach(CullPriority o in objects)
        {
            bool isVisible = (o.Priority <= priority);
            o.gameObject.SetActive(isVisible);
        }
    }
}
