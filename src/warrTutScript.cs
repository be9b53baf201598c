/*
 * Turns the death of the object it sits on into tutorial progress. At Start it picks one counter
 * from TutorialScript's stage flags: step6int while step6 is false, step7int while step7 is false,
 * and step9int otherwise. Each frame, once this object's health life is 0 or below, it raises the
 * chosen counter once, guarded by its own isDone flag, and also sets step3_1.
 */
using UnityEngine;

public class warrTutScript : MonoBehaviour
{
    public bool isStep6;
    public bool isStep7;
    public bool isStep9;
    private bool isDone;
    private bool isDone2;
    private bool isDone3;

    // Use this for initialization
    private void Start()
    {
        IsStep6OrStep7();
    }

    /// <summary>
    /// The stage is fixed at Start, so an object spawned before step6 is set still counts toward
    /// step6int if it dies later.
    /// </summary>
    private void IsStep6OrStep7()
    {
        TutorialScript step6Check = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
        if (step6Check != null)
        {
            if (step6Check.step6 == false)
            {
                isStep6 = true;
                isStep7 = false;
            }
            else if (step6Check.step7 == false)
            {
                isStep6 = false;
                isStep7 = true;
            }
            else
            {
                isStep7 = false;
                isStep9 = true;
            }
        }
    }

    // Update is called once per frame
    private void Update()
    {
        Step3();
        Step6();
        Step7();
        Step9();
    }

    private void Step3()
    {
        // Unlike the counters, step3_1 is set on any death, whatever stage was chosen, and is set
        // again every frame while life stays at or below 0.
        health lifes = gameObject.GetComponent<health>();
        TutorialScript check = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
        if (lifes != null)
        {
            if (check != null)
            {
                if (lifes.life <= 0)
                {
                    check.step3_1 = true;
                }
            }
        }
    }

    private void Step6()
    {
        if (isStep6)
        {
            health lifes = gameObject.GetComponent<health>();
            TutorialScript check = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (lifes != null)
            {
                if (check != null)
                {
                    if (lifes.life <= 0)
                    {
                        // The guard stops a dead object that lingers for several frames from
                        // counting more than once; six such deaths bring step6int to 6.
                        if (isDone == false)
                        {
                            check.step6int++;
                            isDone = true;
                        }
                    }
                }
            }
        }
    }

    private void Step7()
    {
        if (isStep7)
        {
            health lifes = gameObject.GetComponent<health>();
            TutorialScript check = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (lifes != null)
            {
                if (check != null)
                {
                    if (lifes.life <= 0)
                    {
                        if (isDone2 == false)
                        {
                            check.step7int++;
                            isDone2 = true;
                        }
                    }
                }
            }
        }
    }
    private void Step9()
    {
        if (isStep9)
        {
            health lifes = gameObject.GetComponent<health>();
            TutorialScript check = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
            if (lifes != null)
            {
                if (check != null)
                {
                    if (lifes.life <= 0)
                    {
                        // Stage nine's first sub-step needs 15 of these kills.
                        if (isDone3 == false)
                        {
                            check.step9int++;
                            isDone3 = true;
                        }
                    }
                }
            }
        }
    }
}
