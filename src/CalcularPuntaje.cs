/*
 * Computes a total score on Start from the saved progress in DataSingleton and writes it into the
 * attached Text component. For each of ten scenarios it takes the best of four progress values and
 * awards points for that level, then adds a fixed bonus for each finished quest.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class CalcularPuntaje : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        int puntos = 0;
        for(int x = 1; x <= 10; x++)
        {
            List<int> numeros = new List<int>();
            // Keys are built from scenario, the scenario number and a suffix letter, for example
            // scenario3e, scenario3l, scenario3d and scenario3p for x = 3.
            numeros.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + x.ToString() + "e"]);
            numeros.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + x.ToString() + "l"]);
            numeros.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + x.ToString() + "d"]);
            numeros.Add(Singleton<DataSingleton>.Instance.progresoEscenarios["scenario" + x.ToString() + "p"]);
            // Only the highest of the four values counts: for values 2, 0, 4 and 1 the maximum is
            // 4, which adds 1000. A maximum outside 1 to 5 adds nothing.
            switch (numeros.Max())
            {
                case 1:
                    puntos += 100;
                    break;
                case 2:
                    puntos += 300;
                    break;
                case 3:
                    puntos += 500;
                    break;
                case 4:
                    puntos += 1000;
                    break;
                case 5:
                    puntos += 1500;
                    break;
                default:
                    break;
            }
        }
        for(int x = 1; x <= 5; x++)
        {
            // Each quest from quest1 to quest5 whose progress equals TERMINADA adds 500, so five
            // finished quests add 2500.
            if (Singleton<DataSingleton>.Instance.progresoMisiones["quest" + x.ToString()] == (int)MisionesSingleton.ProgresoMision.TERMINADA)
            {
                puntos += 500;
            }
        }

        GetComponent<Text>().text = puntos.ToString();
    }
}
