/*
 * Holds references to three Unity UI Text labels and one GameObject, with no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

  namespace Gui
  {
    public class ConnectorExtEventRulesSlot : ViewConnectorBase
    {
      
      public Text description;
      public Text score;
      public Text limit;
      public GameObject infinity;
    }
  }
