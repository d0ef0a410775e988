/*
 * Shows a task card with a title, a description and as many animal slots as the prefab injects.
 * Each injected slot is wrapped in a ViewFHTaskAnimal; assigning animalDescriptions copies the
 * list, hides every slot, then fills and shows one slot per description, ignoring descriptions
 * beyond the slot count. startAnimation sets the Show trigger, and the animation callback set in
 * the constructor passes animation events to onAnimEnd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 109
namespace Gui
{
    /// <summary>
    /// prefabs\GUI\GameHUD\FreeHunt\fhTask.prefab
    /// </summary>
    public class ViewFHTask : ViewBase<ViewConnectorFHTask>
    {
        /// <summary>
        /// animalDescriptions
        /// </summary>
        public class AnimalDescription
        {
            public CommonBundle bundle;
            public int stars;
            public string counter;
        }

        /// <summary>
        /// counter = string the way you need it. e.g. "50/234" or "212"
        /// </summary>
        public List<AnimalDescription> animalDescriptions
        {
            get { return m_animalDescriptions; }
            set
            {
                m_animalDescriptions.Clear();
                m_animalDescriptions.AddRange(value);

                //nulify visibility
                foreach (var anim in animals)
                {
                    anim.visible = false;
                }

                //populate anims
                int shownCount = Math.Min(m_animalDescriptions.Count, animals.Length);
                for (int i = 0; i < shownCount; i++)
                {
                    animals[i].visible = true;
                    animals[i].amount = m_animalDescriptions[i].counter;
                    animals[i].stars = m_animalDescriptions[i].stars;
                    animals[i].bundle = m_animalDescriptions[i].bundle;
                }

                //if no animals needed
                bool empty = m_animalDescriptions.Count == 0;
                // The first slot stays visible even with no descriptions; then it shows the
                // default task icon instead of the sprite and stars, so an empty list gives a
                // single slot with only the default icon.
                animals[0].visible = true;
                animals[0].connector.bundle.gameObject.SetActive(!empty);
                animals[0].connector.defaultTaskIcon.gameObject.SetActive(empty);
                animals[0].connector.starsWrapper.gameObject.SetActive(!empty);
            }
        }

        private List<AnimalDescription> m_animalDescriptions = new List<AnimalDescription>();
        private ViewFHTaskAnimal[] animals;

        public ViewFHTask(Action<string> onAnimEnd) : base("GUI/GameHud/Freehunt/FHTask", GuiUtils.SortLayer.OVER_MAIN)
        {
            animals = new ViewFHTaskAnimal[connector.animals.Length];
            for (int i = 0; i < connector.animals.Length; i++)
                animals[i] = new ViewFHTaskAnimal(connector.animals[i].injectedInstance);

            connector.animationCallback.callback = onAnimEnd;
        }

        public IEnumerator startAnimation()
        {
            // If the animator isn't initialized yet, waits via Utils.WaitUnscaled(0.1f) before
            // setting the trigger; otherwise the trigger is set at once.
            if (!connector.animator.isInitialized)
            {
                yield return new Utils.WaitUnscaled(0.1f);
                connector.animator.SetTrigger("Show");
            }
            else
            {
                connector.animator.SetTrigger("Show");
            }
        }

        public string title { set { connector.title.text = value; } }
        public string description { set { connector.description.text = value; } }
    }
}
#pragma warning restore 109
