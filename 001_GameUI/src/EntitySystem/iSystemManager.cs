namespace EntitySystem
{
    /// <summary>
    /// Stores the systems of an EntityWorld and gives them in the order they run.
    /// </summary>
    public interface iSystemManager
    {
        void addSystem(SystemBase s);
        void removeSystem(SystemBase s);
        SystemBase[] systems { get; }
    }
}
