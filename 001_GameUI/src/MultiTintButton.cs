/*
 * A Button that tints several graphics at once. On each state change it picks the matching
 * ColorBlock colour, scales it by colorMultiplier and cross-fades every non-null entry in graphics
 * to the result.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class MultiTintButton : Button
{
    [SerializeField] private Graphic[] graphics;

    protected override void DoStateTransition( SelectionState state, bool instant )
    {
        Color color;
        switch( state )
        {
            case SelectionState.Normal:
                color = colors.normalColor;
                break;
            case SelectionState.Highlighted:
                color = colors.highlightedColor;
                break;
            case SelectionState.Pressed:
                color = colors.pressedColor;
                break;
            case SelectionState.Disabled:
                color = colors.disabledColor;
                break;
            default:
                // Any other selection state falls back to black.
                color = Color.black;
                break;
        }

        // Inactive objects skip the tween entirely. An active button set to any transition other
        // than ColorTint throws NotSupportedException.
        if( gameObject.activeInHierarchy )
            switch( transition )
            {
                case Transition.ColorTint:
                {
                    ColorTween( color * colors.colorMultiplier, instant );
                    break;
                }
                default:
                    throw new System.NotSupportedException();
            }
    }

    void ColorTween( Color targetColor, bool instant )
    {
        foreach( var g in graphics )
        {
            if( g != null )
                g.CrossFadeColor( targetColor, instant ? 0f : this.colors.fadeDuration, true, true );
        }
    }
}
