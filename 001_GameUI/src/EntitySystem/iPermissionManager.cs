namespace EntitySystem
{
    /// <summary>
    /// Told of every operation a system performs on an EntityWorld, to check which system may
    /// touch which components.
    /// </summary>
    public interface iPermissionManager
    {
        void addComponent<T>(T c, Entity e, SystemBase caller);
        void getComponent<T>(Entity e, SystemBase caller);
        void removeComponent<T>(Entity e, SystemBase caller);
        void changeComponent<T>(T c, Entity e, SystemBase caller);
        void evaluateComponent<T>(Entity e, SystemBase caller);
        void addMessage(Message msg, SystemBase caller);
        void createEntity(SystemBase caller);
        void removeEntity(Entity e, SystemBase caller);
        void addSystem(SystemBase s, SystemBase caller);
        void removeSystem(SystemBase s, SystemBase caller);
    }
}
