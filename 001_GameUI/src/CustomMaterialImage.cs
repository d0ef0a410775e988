/*
 * Declares an Image subclass that adds no members or behavior of its own.
 */
using UnityEngine;
using Gui;
using UnityEngine.UI;

public class CustomMaterialImage : Image
{

}
