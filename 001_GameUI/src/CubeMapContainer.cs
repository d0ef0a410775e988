/*
 * Holds six face textures and a cubemap set in the inspector, with no behaviour.
 */
using UnityEngine;

public class CubeMapContainer : MonoBehaviour {

    public Texture2D PositiveX;
    public Texture2D PositiveY;
    public Texture2D PositiveZ;
    public Texture2D NegativeX;
    public Texture2D NegativeY;
    public Texture2D NegativeZ;

    public Cubemap environmentCubemap;
}
