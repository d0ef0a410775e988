/*
 * Shows one weapon's shop model inside two nested wrapper objects. The constructor builds the
 * wrappers and starts loading the shop representation. When loading finishes,
 * onShopRepresentationLoaded instantiates the model, reads its pivot, final position and zoom
 * limits, and then places the wrappers so that their offsets cancel around the pivot. Only after
 * that is loaded true and the caller's callback run, so pivot, finalPosition and the zoom values
 * are meaningful only from then on. position slides the model relative to finalPosition,
 * wrapperPosition shifts the whole wrapper relative to the pivot, and dispose unhooks the load
 * listener and destroys the hierarchy.
 */
using Model;
using Items;
using System;
using UnityEngine;

namespace WeaponUpgrades
{
    class WeaponDisplay
    { 
        Cubemap m_forceScopeLensCubemap;

        Weapon m_weapon;
        GameObject m_wrapperOutside;
        GameObject m_wrapperInside;

        Vector3 m_originalPosition;
        GameObject m_weaponGo;

        bool m_loaded;
        Vector3 m_pivot;
        /// <summary>
        /// Read once per instance from model settings; it scales the offset given to the position
        /// setter.
        /// </summary>
        float m_moveDistance = Model.ModelSettings.get.getFloat("weaponUpgradeMoveDistance");

        Action m_onShopRepresentationLoaded;

        Vector3 m_goPosition;
        Vector3 m_finalPosition;
        float m_zoomMin;
        float m_zoomMax;

        public WeaponDisplay(Weapon aWeapon, Cubemap forceScopeLensCubemap, Action onShopRepresentationLoaded)
        {
            m_weapon = aWeapon;
            m_forceScopeLensCubemap = forceScopeLensCubemap;
            m_onShopRepresentationLoaded = onShopRepresentationLoaded;

            m_wrapperOutside = new GameObject("Wrapper Outside " + weapon.Xmlid);
            m_wrapperInside = new GameObject("Wrapper Inside " + weapon.Xmlid);

            // The inner wrapper is a child of the outer one; the cancelling offsets set after
            // loading depend on this nesting.
            m_wrapperInside.transform.parent = m_wrapperOutside.transform;
            m_wrapperInside.transform.clear();

            // dispose removes this same handler from shopRepresentation.listenersOnLoaded.
            m_weapon.loadShopRepresentation(this.onShopRepresentationLoaded);
        }

        public Weapon weapon
        {
            get
            {
                return m_weapon;
            }
        }

        public Vector3 originalPosition
        {
            get
            {
                return m_originalPosition;
            }
        }

        public GameObject wrapperOutside
        {
            get
            {
                return m_wrapperOutside;
            }
        }

        public bool loaded
        {
            get
            {
                return m_loaded;
            }
        }

        public Vector3 pivot
        {
            get
            {
                return m_pivot;
            }
        }

        /// <summary>
        /// Toggling the outer wrapper also hides or shows the inner wrapper and the model, since
        /// both are nested below it.
        /// </summary>
        public bool visible
        {
            set
            {
                m_wrapperOutside.SetActive(value);
            }
            get
            {
                return m_wrapperOutside.activeSelf;
            }
        }

        void onShopRepresentationLoaded()
        {
            m_weaponGo = m_weapon.shopRepresentation.instantiate(ItemLayer.PlayerOnTop);

            // If the child is missing, m_pivot keeps its earlier value (Vector3.zero on first
            // load), and the wrappers are then placed at the origin.
            var pivot = m_weaponGo.FindInChildren("upgrade pivot");
            if (pivot == null)
            {
                Log.Error("Missing WeaponUpgrade pivot inside weapon " + m_weapon.Name);
            }
            else
            {
                m_pivot = pivot.transform.position;
            }

            // With false, the model keeps its prefab local transform under the inner wrapper, so
            // the local position read next is the prefab's own offset.
            m_weaponGo.transform.SetParent(m_wrapperInside.transform, false);

            m_finalPosition = m_weaponGo.transform.localPosition;

            // A zero offset puts the model exactly at m_finalPosition as it stands at this point.
            this.position = Vector3.zero;

            var shopRepresentationBehaviour = m_weaponGo.GetComponent<ShopRepresentationBehaviour>();
            if (shopRepresentationBehaviour != null)
            {
                m_zoomMin = shopRepresentationBehaviour.WeaponUpgradeZoomMin;
                m_zoomMax = shopRepresentationBehaviour.WeaponUpgradeZoomMax;
                
            }
            else
            {
                Log.Warning("No ShopRepresentationBehaviour component on shop representation prefab! Position/rotation etc. will be fucked up in shop. XmlId: "+m_weapon.Xmlid);
                // Fallback: placement and zoom limits come from WeaponBehaviour, after it copies
                // its upgrade transform settings.
                var weaponBehaviour = m_weaponGo.GetComponent<WeaponBehaviour>();
                weaponBehaviour.copyWeaponUpgradeToTransform();
                m_finalPosition = weaponBehaviour.WeaponUpgradePosition;
                m_zoomMin = weaponBehaviour.WeaponUpgradeZoomMin;
                m_zoomMax = weaponBehaviour.WeaponUpgradeZoomMax;
            }

            adjustGameObject(m_weaponGo);
            m_wrapperOutside.setLayerRecursively(PhysicsUtils.layerWeaponUpgrade);

            // The outer wrapper sits at the pivot and the inner wrapper at minus that, so the
            // model keeps its place while transforms on the outer wrapper act about the pivot; for
            // a pivot (2,1,0), outer is (2,1,0), inner is (-2,-1,0), and the net offset is zero.
            m_originalPosition = this.pivot;
            m_wrapperOutside.transform.localPosition = m_originalPosition;
            m_wrapperInside.transform.localPosition = -m_wrapperOutside.transform.localPosition;

            // The flag is set and the callback fires only after every field above has been filled
            // in.
            m_loaded = true;

            if (m_onShopRepresentationLoaded != null)
            {
                m_onShopRepresentationLoaded.Invoke();
            }
        }

        /// <summary>
        /// Scope lens cubemaps are replaced only when a forcing cubemap was given to the
        /// constructor.
        /// </summary>
        void adjustGameObject(GameObject go)
        {
            if (m_forceScopeLensCubemap != null)
            {
                var scopeLenses = go.GetComponentsInChildren<ScopeLens>();
                foreach (var scopeLens in scopeLenses)
                {
                    scopeLens.setLensCubeMap(m_forceScopeLensCubemap);
                }
            }
        }

        public void centerPivot()
        {
            // x is forced to 1.5 but the inner x is set to -1, so y and z cancel while x keeps a
            // net offset; for a pivot (0.3,1,2) this gives outer (1.5,1,2), inner (-1,-1,-2), and
            // a net offset of (0.5,0,0).
            m_pivot = new Vector3(1.5f, m_pivot.y, m_pivot.z);
            m_originalPosition = pivot;
            m_wrapperOutside.transform.localPosition = m_originalPosition;
            m_wrapperInside.transform.localPosition = new Vector3(-1, -m_wrapperOutside.transform.localPosition.y, -m_wrapperOutside.transform.localPosition.z);
        }

        public void dispose()
        {
            // Unsubscribing means a load that finishes after dispose no longer calls back into
            // this object.
            if (m_weapon.shopRepresentation != null)
            {
                m_weapon.shopRepresentation.listenersOnLoaded -= onShopRepresentationLoaded;
            }
            if (m_wrapperOutside != null)
            {
                // Destroying the outer wrapper also removes the inner wrapper and the model
                // beneath it. A second dispose finds the field null and skips this step.
                GameObject.Destroy(m_wrapperOutside);
                m_wrapperOutside = null;
            }

            m_weaponGo = null;
            m_wrapperInside = null;
        }

        public Vector3 position
        {
            set
            {
                // For example, m_moveDistance 2, value (0,0,1) and finalPosition (0,0.5,0) give
                // (0,0.5,2). Before loading, the model is null, so the value is only stored.
                m_goPosition = value * m_moveDistance + finalPosition;

                if (m_weaponGo != null)
                {
                    m_weaponGo.transform.localPosition = m_goPosition;
                }
            }
        }

        public Vector3 wrapperPosition
        {
            set
            {
                // The offset is measured from the pivot position each time, not added to the
                // previous offset.
                m_wrapperOutside.transform.localPosition = m_originalPosition + value;
            }
        }

        public Vector3 finalPosition
        {
            get
            {
                return m_finalPosition;
            }
        }

        public float zoomMin
        {
            get
            {
                return m_zoomMin;
            }
        }

        public float zoomMax
        {
            get
            {
                return m_zoomMax;
            }
        }
    }
}
