/*
 * On click, finds the public method named metodo on the Menu component by reflection and calls it
 * with id as its argument.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonSubmenu : MonoBehaviour {

    public int id;
    public GameObject menu;
    public string metodo;

    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => menu.GetComponent<Menu>().GetType().GetMethod(metodo).Invoke(menu.GetComponent<Menu>(), new object[] { id }));
    }

}
