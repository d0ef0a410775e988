/*
 * Builds the swipe sound config: volume 0.1, kept on leaving a location, and ignoring filter,
 * volume and pitch effects.
 */
using Sounds;

public static class CommonSoundConfigsHelper
{
    public static SoundConfig GetConfigForSwipeSound()
    {
        SoundConfig sc = new SoundConfig();

        sc.destroyOnLeaveLocation = false;

        sc.ignoreFilterEffects = true;
        sc.ignoreVolumeEffects = true;
        sc.ignorePitchEffects = true;

        sc.volume = 0.1f;

        return sc;
    }
}
