namespace PeriodicJobs
{
    /// <summary>
    /// Base of the jobs that StartGame updates every frame to do something now and then.
    /// </summary>
    public abstract class PeriodicJob
    {
    }
}
