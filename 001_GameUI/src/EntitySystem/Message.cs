/*
 * Routes Message objects to system methods found by reflection. When a system is registered,
 * MessageManager scans its methods for a MessageHandlerSignature attribute, checks each method's
 * parameters against it, and stores the resulting handlers in a list index-aligned with the
 * systems list. addMessage builds a MessageSignature from the message's runtime type and its
 * entities. It then synchronously calls every handler that fits: the type must match exactly, and
 * each entity, by position, must be live and satisfy that position's aspect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace EntitySystem
{
    /// <summary>
    /// Message is way of communication between systems.
    /// Messages should not contain reference to variables or structures defined in systems.
    /// Messages can be serialized over the network.
    /// </summary>
    public class Message
    {

        public Message()
        {
        }

    }

    /// <summary>
    /// Defines function signature which can handle a message 
    /// </summary>
    public class MessageHandlerSignature : System.Attribute
    {
        /// <summary>
        /// Compared with != in fits and required to equal the first parameter type, so a handler
        /// declared for a base message type never receives derived messages.
        /// </summary>
        internal Type m_msg_type;
        internal Aspect[] m_entity_aspects;

        public MessageHandlerSignature(Type msg_type)
        {
            m_msg_type = msg_type;
            m_entity_aspects = new Aspect[0];
        }

        public MessageHandlerSignature(Type msg_type, Aspect[] entity_aspects)
        {
            m_msg_type = msg_type;
            m_entity_aspects = entity_aspects;
        }

        /// <summary>
        /// Null arrays are skipped rather than leaving gaps, so passing null for the first and a
        /// type array for the second yields a single aspect at position 0, which is then matched
        /// against the handler's first entity parameter.
        /// </summary>
        public MessageHandlerSignature(Type msg_type,
            Type[] first_entity_aspect = null, Type[] second_entity_aspect = null,
            Type[] third_entity_aspect = null, Type[] fourth_entity_aspect = null,
            Type[] fifth_entity_aspect = null)
        {
            m_msg_type = msg_type;
            List<Aspect> aspects = new List<Aspect>();
            if (first_entity_aspect != null)
                aspects.Add(new Aspect(first_entity_aspect));
            if (second_entity_aspect != null)
                aspects.Add(new Aspect(second_entity_aspect));
            if (third_entity_aspect != null)
                aspects.Add(new Aspect(third_entity_aspect));
            if (fourth_entity_aspect != null)
                aspects.Add(new Aspect(fourth_entity_aspect));
            if (fifth_entity_aspect != null)
                aspects.Add(new Aspect(fifth_entity_aspect));
            m_entity_aspects = aspects.ToArray();
        }

        /// <summary>
        /// Called from findMessageHandlers for each handler found, binding its aspects to the world
        /// that dispatches to it.
        /// </summary>
        internal void registerWorld(EntityWorld world)
        {
            // With the one-argument constructor m_entity_aspects is empty, so nothing is
            // registered.
            foreach (var a in m_entity_aspects)
                a.registerWorld(world);
        }

        internal void unregisterWorld(EntityWorld world)
        {
            foreach (var a in m_entity_aspects)
                a.unregisterWorld();
        }

        /// <summary>
        /// Example: aspects [A, B] with a message carrying (e1, e2) check e1 against A and e2
        /// against B; the same handler never fires for one or three entities, and a handler with no
        /// aspects fits any message of its type sent with no entities.
        /// </summary>
        public bool fits(MessageSignature msg_sign)
        {
            if (msg_sign.m_msg_type != m_msg_type) // if messages are not of the same type handler cannot handle it
                return false;
            if (m_entity_aspects.Length != msg_sign.m_entities.Length) // entities don't match so we will not call the handler
                return false;
            for (int i = 0; i < msg_sign.m_entities.Length; i++)
            {
                // A disposed entity, as left by the world's removal step, makes the whole message
                // skip this handler.
                if(msg_sign.m_entities[i].isDisposed())
                    return false;
                if (!m_entity_aspects[i].checkSignature(msg_sign.m_entities[i].signature))
                    return false;
            }
            return true;
        }
    }

    public class MessageSignature
    {
        internal Type m_msg_type;
        internal Entity[] m_entities;

        public MessageSignature(Message msg, Entity[] entities)
        {
            m_entities = entities;
            m_msg_type = msg.GetType();
        }
    }

    /// <summary>
    /// Keeps reference to the method and its owner. Can check if the message is supposed to be send to this system's handler.
    /// </summary>
    public class MessageHandler
    {
        internal MessageHandlerSignature m_signature;
        private SystemBase m_system_base_instance;
        /// <summary>
        /// Method for this handler. Returns void.
        /// </summary>
        MethodInfo m_method_info;

        internal MessageHandler(MessageHandlerSignature signature, SystemBase system_base_instance, MethodInfo method_info)
        {
            m_signature = signature;
            m_system_base_instance = system_base_instance;
            m_method_info = method_info;
        }

        /// <summary>
        /// Arguments are the message followed by the entities in order, the layout
        /// findMessageHandlers checked; an exception thrown inside the handler reaches the caller
        /// wrapped in a TargetInvocationException.
        /// </summary>
        internal void call(Message msg, Entity[] entities)
        {
            List<object> parameters = new List<object>();
            parameters.Add(msg);
            parameters.AddRange(entities);
            m_method_info.Invoke(m_system_base_instance, parameters.ToArray());
        }
    }

    /// <summary>
    /// Receives messages and sends them to message handlers for which they are intenden to.
    /// </summary>
    public class MessageManager
    {
        private EntityWorld m_world;
        private List<SystemBase> m_systems = new List<SystemBase>();
        /// <summary>
        /// m_handlers[i] holds the handlers of m_systems[i], so registration and removal touch the
        /// same index in both lists.
        /// </summary>
        private List<MessageHandler[]> m_handlers = new List<MessageHandler[]>();

        public MessageManager(EntityWorld world)
        {
            m_world = world;
        }

        internal void registerSystem(SystemBase system)
        {
            m_systems.Add(system);
            m_handlers.Add(findMessageHandlers(system));
        }

        internal void unregisterSystem(SystemBase system)
        {
            int index = m_systems.IndexOf(system);
            if (index >= 0)
            {
                m_systems.RemoveAt(index);
                m_handlers.RemoveAt(index);
            }
        }


        /// <summary>
        /// Dispatch happens inside this call, systems in registration order and then handlers in
        /// the order reflection returned them; if a handler throws, the remaining handlers are not
        /// called for this message.
        /// </summary>
        internal void addMessage(Message msg, Entity[] entities)
        {
            MessageSignature msg_sign = new MessageSignature(msg, entities);

            for (int sys = 0; sys < m_handlers.Count; sys++)
            {
                for (int handler = 0; handler < m_handlers[sys].Length; handler ++)
                {
                    if (m_handlers[sys][handler].m_signature.fits(msg_sign))
                        m_handlers[sys][handler].call(msg, entities);
                }
            }
        }

        /// <summary>
        /// With these flags GetMembers returns public and non-public instance methods, including
        /// inherited public and protected ones but not private methods declared in base classes.
        /// </summary>
        private MessageHandler[] findMessageHandlers(SystemBase system)
        {
            Type system_type = system.GetType();
            List<MessageHandler> result = new List<MessageHandler>();
            foreach (MemberInfo mi in system_type.GetMembers(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
            {
                if (mi.MemberType != MemberTypes.Method)
                    continue;
                MessageHandlerSignature signature = null;
                // Only the first MessageHandlerSignature on a method is used, and with inherit
                // false an attribute on an overridden base method is not seen on the override.
                foreach (var attr in mi.GetCustomAttributes(false))
                {
                    signature = attr as MessageHandlerSignature;
                    if (signature != null)
                        break;
                }
                if (signature == null)
                    continue; // method is not a MessageHandler

                MethodInfo method = mi as MethodInfo;
                if (method.ReturnType != typeof(void))
                    throw new Exception("MessageHandler in entity system should return void (might change in future)");

                ParameterInfo[] parameters = method.GetParameters();
                // Example: an attribute given two entity type arrays builds two aspects, so the
                // method must take exactly three parameters, the message and then two entities, or
                // registration throws.
                if (parameters.Length != signature.m_entity_aspects.Length + 1)
                    throw new Exception("MessageHandler parameters count doesn't match MessageHandlerSignature.");
                if(!typeof(Message).IsAssignableFrom(parameters[0].ParameterType))
                    throw new Exception("First parameter of MessageHandler is not assignable to Message");
                if (parameters[0].ParameterType != signature.m_msg_type)
                    throw new Exception("First parameter type must be the same as in MessageHandlerSignature");
                for(int i=1; i<parameters.Length; i++)
                {
                    if (!typeof(Entity).IsAssignableFrom(parameters[i].ParameterType))
                        throw new Exception(i + ". parameter of MessageHandler is not assignable to Entity, every parameter except first should be assignable from entity");
                }
                signature.registerWorld(m_world);
                result.Add(new MessageHandler(signature, system, method));
            }
            return result.ToArray();
        }
    }

}
