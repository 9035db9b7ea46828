/*
 * Places cigarette clones at random, non-repeating positions copied from the children of
 * CigPosShells. Start records each shell's position and rotation, hides the shells, then clones
 * cigDefault under the Cigarettes object.
 */
using UnityEngine;

public class CigaretteManager : MonoBehaviour
{
    public GameObject[] cigs;
    public int maxCigs = 10;
    public GameObject cigDefault;

    public static int maxCigPos = 20;
    /// <summary>
    /// These arrays hold maxCigPos entries, so CigPosShells and its children must number at most
    /// 20.
    /// </summary>
    Vector3[] randCigPos = new Vector3[maxCigPos];
    Vector3[] cigRot = new Vector3[maxCigPos];
    bool[] posAvail = new bool[maxCigPos];

    Transform[] cigShells;

    GameObject parent;

    void Start()
    {
        // Fewer cigarettes each day: maxCigs 10 on saved day 3 gives 6.
        maxCigs -= (PlayerPrefs.GetInt("CurrDay") + 1);
        parent = GameObject.Find("Cigarettes");
        cigShells = GameObject.Find("CigPosShells").GetComponentsInChildren<Transform>();

        if (maxCigs > (cigShells.Length - 1))
        {
            // At most Length - 1 cigarettes, so the random search below always has a free slot.
            maxCigs = cigShells.Length - 1;
        }
        if (maxCigs < 0)
        {
            maxCigs = 0;
        }
        for (int i = 0; i < cigShells.Length; i++)
        {
            posAvail[i] = true;
        } 

        posAvail[0] = false; //first indice of this array is always the parent object with the garbage text

        for (int i = 0; i < cigShells.Length; i++)
        {
            randCigPos[i] = cigShells[i].position;
            cigShells[i].gameObject.SetActive(false);
            cigRot[i] = cigShells[i].eulerAngles;
        }

        cigs = new GameObject[maxCigs];
        
        for(int i = 0; i < maxCigs; i++)
        {
            cigs[i] = Instantiate(cigDefault) as GameObject;
            cigs[i].transform.parent = parent.transform;
            cigs[i].transform.name = "Cig_"+(i + 1);

            int indx = 0;

            // Retries random indices until it hits a free slot; the clamp above keeps one
            // available, so the loop ends.
            do
            {
                indx = Random.Range(0, cigShells.Length);
                if (posAvail[indx])
                {
                    cigs[i].transform.position = randCigPos[indx];
                    cigs[i].transform.eulerAngles = cigRot[indx];
                }
            }
            while (!posAvail[indx]);

            // Marking the slot used puts each cigarette on a distinct shell.
            posAvail[indx] = false;
        }

        // Hidden after cloning, so the clones themselves start active.
        cigDefault.SetActive(false);
    }


    void Update()
    {
        
    }
}
