using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 109
namespace Gui
{
    public class ViewConnectorTaskHeader : ViewConnectorBase
    {

        /// <summary>
        ///  обычный анимал
        ///  </summary>
        public SpriteFromBundleLoader animalImage;
        public Text taskTitle1;
        public Text taskTitle2, taskCount1, taskCount2;

        /// <summary>
        /// для двойного рандомизатора
        /// </summary>
        public GameObject gap/*между первой и второй таской*/;

        /// <summary>
        /// для ивентов
        /// </summary>
        public GameObject adventureIconBg;
        public Image adventureIcon;

        public Image ok;
        public GameObject background;
        public RectTransform counterPanel;

        public Animator animator;
        public AnimationCallback animationCallback;
    }
}
#pragma warning restore 109
