/*
 * Inspector references for one region card in the tournament picker: colours that
 * ViewSelectTournament applies by lock and selection state, texts, icon, click button, neighbour
 * shadows and a Select/Deselect animator.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;


public class ConnectorTournamentRegion : ViewConnectorBase
{
	public Color yellow;
	public Color red;
	public Color gray;
	public Color dark;
	public Color lightGray;
	public Color black;
	
	public Text textName;
	public Image nameBg;
	public Text availability; 
	public Image availabilityBg;
	public SpriteFromBundleLoader icon;
	public Button button;
	
	public GameObject leftShadow;
	public GameObject rightShadow;
	
	public Animator animator;
}
