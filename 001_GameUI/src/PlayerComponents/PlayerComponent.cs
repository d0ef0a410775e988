/*
 * Abstract base for player parts: it keeps the owning Player for subclasses and offers empty
 * virtual hooks for reading settings, starting a location and per-frame updates.
 */
using ClientConnection;
using Animals;
using Items;
using LHNetwork;
using SocialConnection;


namespace PlayerComponents
{
    public abstract class PlayerComponent
    {
        Player m_owner;

        public PlayerComponent(Player an_owner)
        {
            m_owner = an_owner;
        }

        protected Player owner
        {
            get { return m_owner; }
        }

        public virtual void readSettings()
        {
        }

        public virtual void playLocationBegin()
        {
        }

        public virtual void update(Projectiles.Hit lookingAt)
        {

        }
    }
}
