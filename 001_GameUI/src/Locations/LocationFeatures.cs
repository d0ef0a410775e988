/*
 * Sorts the GameObjects under a location root into feature groups and switches each group on or
 * off as a unit, so graphics quality settings can hide grass, high-quality-only objects and
 * similar content. The constructor scans the hierarchy in a fixed order, letting each GameObject
 * join only the first group that claims it, then sets starting flags from the initial quality.
 * setActive later flips a group's flag and pushes it to the group's objects. An object that
 * carries a weather different from the location's stays hidden even while its group is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ClientConnection;

namespace Locations
{
    // Represents various components of a location with optional graphics quality constraints
    // Different quality levels will enable or disable different features per what's defined here
    public class LocationFeatures
    {
        /// <summary>
        /// Compared by integer value against the quality, so any quality whose value is at or above
        /// this one shows grass.
        /// </summary>
        public const GameSettings.EGraphicsQuality QUALITY_FOR_GRASS = GameSettings.EGraphicsQuality.AVERAGE;

        public enum Feature
        {
            QualityNicest,
            QualityNotFastest,
            Grass,
            Trees,
            Water,
            Terrain,
            LightsNotInQualityNicest,
            ParticleSystem,
            Other
        }

        /// <summary>
        /// A group's desired on/off flag plus its member objects; changing the flag does nothing to
        /// the objects until updateActive is called.
        /// </summary>
        private class FeatureInfo
        {
            public bool active;
            public List<GameObject> gameObjects = new List<GameObject>();

            // Update the active state of this feature's components per the active flag and weather.
            public void updateActive(ClientConnection.EnumTypes.Weather locationWeather)
            {
                foreach (GameObject go in gameObjects)
                {
                    ClientConnection.EnumTypes.Weather? gameObjectWeather = LocationWeather.gameObjectWeather(go);
                    // An object with no weather follows the flag alone; one with a weather is
                    // shown only when the flag is on and its weather equals the location's, so it
                    // stays hidden under another weather even while its group is active.
                    go.SetActive(active && (!gameObjectWeather.HasValue || gameObjectWeather.Value == locationWeather));
                }
            }
        }

        // What weather is the location set to?
        private ClientConnection.EnumTypes.Weather m_locationWeather;
        public ClientConnection.EnumTypes.Weather locationWeather { get { return m_locationWeather; } }

        private Dictionary<Feature, FeatureInfo> m_features = new Dictionary<Feature, FeatureInfo>();

        public LocationFeatures(GameObject root, GameSettings.EGraphicsQuality qualityInitial, ClientConnection.EnumTypes.Weather a_locationWeather)
        {
            m_locationWeather = a_locationWeather;

            // First, create empty FeatureInfos.
            foreach (Feature feature in Enum.GetValues(typeof(Feature)))
                m_features[feature] = new FeatureInfo();

            // With a null root every group stays empty but still gets its flag. Otherwise the
            // scans run in order and gameObjectsContain rejects anything already claimed, so
            // earlier groups win: an object holding both a QualityNicestBehaviour and a Light
            // lands only in QualityNicest.
            if (root != null)
            {
                // Scan the relevant parts of the location for components that match the features.

                foreach (QualityNicestBehaviour qnb in root.GetComponentsInChildren<QualityNicestBehaviour>())
                    if (! gameObjectsContain(qnb.gameObject))
                        m_features[Feature.QualityNicest].gameObjects.Add(qnb.gameObject);

                foreach (QualityNotFastestBehaviour qnb in root.GetComponentsInChildren<QualityNotFastestBehaviour>())
                    if (! gameObjectsContain(qnb.gameObject))
                        m_features[Feature.QualityNotFastest].gameObjects.Add(qnb.gameObject);

                foreach (CheapRiver river in root.GetComponentsInChildren<CheapRiver>())
                    if (river.gameObject.activeSelf && ! gameObjectsContain(river.gameObject))
                        m_features[Feature.Water].gameObjects.Add(river.gameObject);

                foreach (Terrain terrain in root.GetComponentsInChildren<Terrain>())
                    if (terrain.gameObject.activeSelf && ! gameObjectsContain(terrain.gameObject))
                        m_features[Feature.Terrain].gameObjects.Add(terrain.gameObject);

                // Trees are recognised only by a single non-null shared material using one of the
                // two tree shaders; objects with extra materials fall through to later groups.
                foreach (MeshRenderer meshRenderer in root.GetComponentsInChildren<MeshRenderer>())
                    if (meshRenderer.gameObject.activeSelf
                        && meshRenderer.sharedMaterials.Length == 1
                        && meshRenderer.sharedMaterials[0] != null
                        && (meshRenderer.sharedMaterials[0].shader.name == "Custom/shader_tree_beautiful (RGBA Wind)"
                            || meshRenderer.sharedMaterials[0].shader.name == "Custom/shader_tree_beautiful"))
                    {
                        if (! gameObjectsContain(meshRenderer.gameObject))
                            m_features[Feature.Trees].gameObjects.Add(meshRenderer.gameObject);
                    }

                // Grass is any still-unclaimed single-material object on the plain beautiful
                // shader, minus objects tagged as too tall to stand on or as gameplay elements.
                foreach (MeshRenderer meshRenderer in root.GetComponentsInChildren<MeshRenderer>())
                    if (meshRenderer.gameObject.activeSelf
                        && meshRenderer.sharedMaterials.Length == 1
                        && meshRenderer.sharedMaterials[0] != null
                        && meshRenderer.sharedMaterials[0].shader.name == "Custom/shader_beautiful"
                        && ! meshRenderer.gameObject.CompareTag("To Tall To Stand On")
                        && ! gameObjectsContain(meshRenderer.gameObject)
                        && meshRenderer.gameObject.tag != "Gameplay Element")
                    {
                        m_features[Feature.Grass].gameObjects.Add(meshRenderer.gameObject);
                    }

                // Got to be careful not to turn off lights that are part of known features!
                foreach (Light light in root.GetComponentsInChildren<Light>())
                    if (light.gameObject.activeSelf && ! gameObjectsContain(light.gameObject))
                        m_features[Feature.LightsNotInQualityNicest].gameObjects.Add(light.gameObject);

                foreach (ParticleSystem ps in root.GetComponentsInChildren<ParticleSystem>())
                    if (ps.gameObject != root && ps.gameObject.activeSelf && ! gameObjectsContain(ps.gameObject))
                        m_features[Feature.ParticleSystem].gameObjects.Add(ps.gameObject);

                // Catch-all for leaf objects, those with no child Transforms, not claimed above;
                // parent objects and the root itself are never grouped here.
                foreach (Transform transform in root.GetComponentsInChildren<Transform>())
                    if (transform.gameObject != root && transform.gameObject.activeSelf
                        && transform.childCount == 0  // only leaf Transforms
                        && ! gameObjectsContain(transform.gameObject))
                    {
                        m_features[Feature.Other].gameObjects.Add(transform.gameObject);
                    }
            }

            // Set initial active states

            m_features[Feature.QualityNicest].active = (int) qualityInitial >= (int) GameSettings.EGraphicsQuality.NICEST;
            // QualityNicest needs a quality at or above NICEST, QualityNotFastest anything except
            // FASTEST; both are applied to their objects immediately.
            m_features[Feature.QualityNotFastest].active = qualityInitial != GameSettings.EGraphicsQuality.FASTEST;
            m_features[Feature.QualityNicest].updateActive(locationWeather);
            m_features[Feature.QualityNotFastest].updateActive(locationWeather);

            m_features[Feature.Grass].active = (int) qualityInitial >= (int) QUALITY_FOR_GRASS;
            m_features[Feature.Grass].updateActive(locationWeather);

            // Remaining features are active by default

            m_features[Feature.Trees].active = true;
            // These groups only get their flag; their objects are not touched here, so they keep
            // their scanned state, and weather is not applied to them until setActive changes the
            // flag.
            m_features[Feature.Water].active = true;
            m_features[Feature.Terrain].active = true;
            m_features[Feature.LightsNotInQualityNicest].active = true;
            m_features[Feature.ParticleSystem].active = true;
            m_features[Feature.Other].active = true;
        }

        /// Returns true if any GameObject added to m_features contains the given GameObject.
        /// This is intended to ensure that all GameObjects are only added to this LocationFeature
        /// collection once, which some parts of the code depend on.
        private bool gameObjectsContain(GameObject go)
        {
            // Linear search across every group, so each check costs up to the total number of
            // objects grouped so far.
            foreach (Feature feature in Enum.GetValues(typeof(Feature)))
                if (m_features[feature].gameObjects.Contains(go))
                    return true;
            return false;
        }

        public int gameObjectsCount(Feature feature)
        {
            return m_features[feature].gameObjects.Count;
        }
        public bool active(Feature feature)
        {
            return m_features[feature].active;
        }
        public void setActive(Feature feature, bool active)
        {
            // Setting the value a group already has is a no-op and does not reapply weather
            // filtering.
            if (m_features[feature].active != active)
            {
                m_features[feature].active = active;
                m_features[feature].updateActive(locationWeather);
            }
        }
    }
}
