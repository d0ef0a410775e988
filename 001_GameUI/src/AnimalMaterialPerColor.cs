/*
 * Tints the animal's materials by its colour variant. initialize picks an ambient light and main
 * colour for albino, melanistic or other animals, forces the ambient to black at night, and writes
 * both into the main and second materials. Spawn calls it after textures are assigned, and it does
 * nothing when no animal is set.
 */
using UnityEngine;
using Animals;
using Locations;
using EnumTypes = ClientConnection.EnumTypes;

public class AnimalMaterialPerColor : MonoBehaviour 
{
	public Color ambientLightAlbino = new Color(28.0f/255.0f, 24.0f/255.0f, 20.0f/255.0f,0);
	public Color ambientLightMelanistic = new Color(26.0f/255.0f, 20.0f/255.0f, 18.0f/255.0f,0);
	public Color ambientLightNormal     = new Color(19.0f/255.0f, 14.0f/255.0f, 14.0f/255.0f,0);

	public bool mainColorAlbinoOverride = true;
	public Color mainColorAlbino = new Color(202.0f/255.0f, 193.0f/255.0f, 180.0f/255.0f);

	public bool mainColorMelanisticOverride = true;
	public Color mainColorMelanistic = new Color(111.0f/255.0f, 111.0f/255.0f, 111.0f/255.0f);

	public bool mainColorNormalOverride = true;
	public Color mainColorNormal = new Color(246.0f/255.0f, 243.0f/255.0f, 219.0f/255.0f);

	public void initialize()
	{
		var animalBehaviour = GetComponent<AnimalBehaviour>();
		var animal = animalBehaviour.Animal;
		if (animal == null) 
			return;

		Color ambientLight;
		bool mainColorOverride;
		Color mainColor;

		switch (animal.Color) 
		{
		case EnumTypes.AnimalColor.ALBINO:
			ambientLight = ambientLightAlbino;
			mainColorOverride = mainColorAlbinoOverride;
			mainColor = mainColorAlbino;
			break;
		case EnumTypes.AnimalColor.MELANISTIC:
			ambientLight = ambientLightMelanistic;
			mainColorOverride = mainColorMelanisticOverride;
			mainColor= mainColorMelanistic;
			break;
		// Any colour other than albino or melanistic, including mixed, uses the normal values.
		default:
		case EnumTypes.AnimalColor.NORMAL:
		case EnumTypes.AnimalColor.MIXED:
			ambientLight = ambientLightNormal;
			mainColorOverride = mainColorNormalOverride;
			mainColor = mainColorNormal;
			break;
		}

		//check night

		if(ActiveLocation.Get !=null && ActiveLocation.Get.weather == EnumTypes.Weather.NIGHT)
		{
			ambientLight = Color.black;
		}

		if(animalBehaviour.Mesh==null)
		{
			Log.Warning("AnimalBehaviour.Mesh is null");
		}
		else
		{
			if (animalBehaviour.mainMaterial != null)
			{
				animalBehaviour.mainMaterial.SetColor("_DiffuseAmbientLight", ambientLight);

				// When the override flag is off, the material keeps its own colour and only the
				// ambient changes.
				if (mainColorOverride)
				{
					animalBehaviour.mainMaterial.color = mainColor;
				}
			}

			if (animalBehaviour.secondMaterial != null)
			{
				animalBehaviour.secondMaterial.SetColor("_DiffuseAmbientLight", ambientLight);

				if (mainColorOverride)
				{
					animalBehaviour.secondMaterial.color = mainColor;
				}
			}
		}      
	}
	void Start () 
	{
	
	}
}
