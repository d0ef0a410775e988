/*
 * Holds the sound settings for one animal object: clip names and repeat intervals per animation
 * state, male/female clip pairs, and base volume, pitch and pan. Start finds the sibling
 * AnimalBehaviour and only logs when it is missing or when the object carries more than one copy
 * of this component. Start also draws fixed random volume and pitch offsets once, and the volume
 * and pitch properties add them to their base values. playOneShot takes an animation event and
 * passes its string and float parameters to the AnimalBehaviour's sound component.
 */
using System;

using UnityEngine;

public class AnimalSoundInfoBehaviour : MonoBehaviour
{
[System.Serializable]
 public class AnimationStateSoundInfo {
   
    public Animals.AnimalAnimationState animationState;
    public  string[] clipNames;
    public  float intervalFrom;
    public  float intervalTo;
 }
   
 [System.Serializable]
    public class MaleFemaleClip {
        public string name;        
        public AudioClip maleClip;
        public AudioClip femaleClip;
    }

 public MaleFemaleClip[] sounds;

 public bool randomizeVolume;
 public const float VOLUME_RANDOMIZATION = 0.2f;

 public  bool randomizePitch;
 public const float PITCH_RANDOMIZATION = 0.15f;

 [SerializeField]
 private float baseVolume = 0.8F;
 public float volume
 {
     // The offset is drawn once in Start and is 0 before Start or when randomizeVolume is off. For
     // example, a base of 0.8 and a drawn offset of 0.13 give 0.93, and the result always stays
     // within 0.8 ± 0.2.
     get { return baseVolume + m_randomizedVolume; }
 }

 [SerializeField]
 private float basePitch = 0.8F;
 public float pitch
 {
     get { return basePitch + m_randomizedPitch; }
 }

    [SerializeField]
    private float basePanLevel = 1.0F;
    public float panLevel
    {
        get { return basePanLevel; }
    }

    [SerializeField]
    private bool multipleSoundsAtOnce = true;

    public bool destroyIfDuplicated
    {
        get { return !multipleSoundsAtOnce; }
    }
    
 public AnimationStateSoundInfo[] stateSoundInfos;

 AnimalBehaviour m_animalBehaviour;
 float m_randomizedVolume;
 float m_randomizedPitch;
 void Start()
 {
     m_animalBehaviour = GetComponent<AnimalBehaviour>();
     if (m_animalBehaviour == null)
         Log.Warning("AnimalSoundInfoBehaviour: " + gameObject.name + " - missing AnimalBehaviour component."); 
            
     AnimalSoundInfoBehaviour[] ai = GetComponents<AnimalSoundInfoBehaviour>();
     if (ai.Length > 1)
         Log.Info("AnimalSoundInfoBehaviour: " + m_animalBehaviour.name + " - there's too many AnimalSoundInfoBehaviour components (more than 1)!");

     if (randomizeVolume)
         m_randomizedVolume = UnityEngine.Random.Range(-VOLUME_RANDOMIZATION, VOLUME_RANDOMIZATION);

     if (randomizePitch)
         m_randomizedPitch = UnityEngine.Random.Range(-PITCH_RANDOMIZATION, PITCH_RANDOMIZATION);
 }

    void playOneShot(AnimationEvent ev)
    {
        // The call reads m_animalBehaviour.soundComponent, so Start must have found an
        // AnimalBehaviour first.
        if (ev.stringParameter != null && m_animalBehaviour.soundComponent != null)
        {
            m_animalBehaviour.soundComponent.playOneShot(ev.stringParameter, ev.floatParameter);
        }
    }
}
