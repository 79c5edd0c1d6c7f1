/*
 * Moves the camera object from input: vistaAerea steps it up or down through a bounded set of tilt
 * levels, and rotar orbits it around centroRotacion by comparing the mouse x with the last
 * recorded x. Each method acts only while its permission flag is set.
 */
using UnityEngine;

public class CamaraModel : MonoBehaviour 
{
    [HideInInspector] 
    public Vector3 centroRotacion;
    public bool permitirRotacion, permitirVistaAerea;
    [HideInInspector] 
    public Vector3 posicionInicial;
    /// <summary>
    /// verticalAct counts tilt steps from 0 to 5. Each step is a 0.8 unit lift plus a 6 degree
    /// pitch, so going from level 0 to level 5 gives 4 units and 30 degrees.
    /// </summary>
    private int verticalMin = 0, verticalAct = 0, verticalMax = 5 ;

    public void vistaAerea(float inputAxis)
    {
        if(permitirVistaAerea)
        {
            // Lowering translates first and then rotates, the reverse of raising. Because
            // Translate uses the tilted local axes, this order undoes a raise exactly.
            if(inputAxis<0&& verticalAct>verticalMin)
            {
                verticalAct --;
                this.transform.Translate(new Vector3(0,-0.8f,0));
                this.transform.Rotate(new Vector3(-6,0,0));
            }
            else if (inputAxis>0 && verticalAct < verticalMax)
            {
                verticalAct ++;
                this.transform.Rotate(new Vector3(6,0,0));
                this.transform.Translate(new Vector3(0,0.8f,0));
            }
        }
    }
    public void rotar(Vector3 mousePosition)
    {
        if(permitirRotacion)
        {
            // Only the sign of the x difference matters: leftward turns -5 degrees and rightward
            // turns +5. Storing the mouse position makes the next call compare against it. An
            // equal x does nothing.
            if(posicionInicial.x > mousePosition.x)
            {
                posicionInicial = mousePosition;
                this.transform.RotateAround(centroRotacion,Vector3.up,-5f);
            }
            else if(posicionInicial.x<mousePosition.x)
            {
                posicionInicial = mousePosition;
                this.transform.RotateAround(centroRotacion,Vector3.up,5f);
            }
        }
    }
}
