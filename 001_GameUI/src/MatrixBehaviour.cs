/*
 * Checks every frame for objects tagged Animal. On the first frame any exist, it gives each one a
 * child text label and a ruler, both cloned from templates. The label shows the animal's name,
 * color, gender and stars.
 */
using System;
using UnityEngine;
using Animals;
using Locations;

public class MatrixBehaviour : MonoBehaviour
{
  public GameObject TextTemplate;
  public GameObject RulerTemplate;
  bool m_extrasAdded = false;

  void Update()
  {
    if (m_extrasAdded)
      return;
    GameObject[] animals = GameObject.FindGameObjectsWithTag("Animal");

    if (animals.Length > 0)
    {
      // Set before the loop, so extras are added on one frame only; animals that spawn later get
      // none.
      m_extrasAdded = true;
      foreach (GameObject a in animals)
      {
        GameObject animalText = Instantiate(TextTemplate);
        animalText.name = "Animal Text";
        // Parenting keeps the world pose, so the following lines overwrite it with the template's
        // local position, rotation and scale.
        animalText.transform.parent = a.transform;
        animalText.transform.localPosition = TextTemplate.transform.localPosition;
        animalText.transform.localRotation = TextTemplate.transform.localRotation;
        animalText.transform.localScale = TextTemplate.transform.localScale;
        TextMesh textMesh = animalText.GetComponent<TextMesh>();
        AnimalBehaviour behaviour = a.GetComponent<AnimalBehaviour>();
        if (behaviour == null)
          throw new Exception("Missing AnimalBehaviour component on gameObject tagged as 'Animal' named " + a);
        Animal animal = behaviour.Animal;
        textMesh.text = animal.Name + " " + animal.Color + " " + animal.Gender + " " + animal.Stars;
        animalText.SetActive(true);
        GameObject ruler = Instantiate(RulerTemplate);
        ruler.name = "Animal Ruler";
        ruler.transform.parent = a.transform;
        // The ruler sits 0.5 units further along local z than the template would place it.
        ruler.transform.localPosition = RulerTemplate.transform.localPosition + new Vector3(0, 0, 0.5f);
        ruler.transform.localRotation = RulerTemplate.transform.localRotation;
        ruler.transform.localScale = RulerTemplate.transform.localScale;
        ruler.SetActive(true);
      }
    }
  }

}
