/*
 * Sets up a race at scene load. It reads the saved car choice, keeps the matching car out of 24
 * placed in the scene and destroys the others. It then connects the kept car to the camera and HUD
 * components and pins it and up to six AI cars in place. A coroutine started at the end of Awake
 * releases those cars 2.8 seconds later. Update runs a countdown on the on-screen text on about
 * the same clock, so "GO!" appears at roughly the moment the cars are freed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class XSceneController : MonoBehaviour
{
    public GameObject XLapsCounterText;
    /// <summary>
    /// Object whose UI Text component shows the countdown. Update looks up that component again on
    /// each frame it writes, so the object must keep a Text component for as long as the counter is
    /// at or below 3.
    /// </summary>
    public GameObject XStartText;

    /// <summary>
    /// Optional AI opponents, one to six. Awake and XStartTimer test each one with Unity's object
    /// truth check, which is false for an unassigned or destroyed reference. Any slot can therefore
    /// be left empty, but every assigned car must have a Rigidbody.
    /// </summary>
    public GameObject XAICar1;
    public GameObject XAICar2;
    public GameObject XAICar3;
    public GameObject XAICar4;
    public GameObject XAICar5;
    public GameObject XAICar6;

    /// <summary>
    /// The one car that survives Awake. The switch sets it to the XCar field whose number matches
    /// XSelectedCar. If the saved value is outside 1 to 24, no case runs and this keeps whatever
    /// the Inspector assigned. Awake and XStartTimer then use that value for the camera, HUD and
    /// Rigidbody calls.
    /// </summary>
    public GameObject XSPawnedPlayerCar;
    /// <summary>
    /// Must carry an RCC_Camera component. Awake points that component's playerCar at the kept
    /// car's transform.
    /// </summary>
    public GameObject XRCCCam;
    /// <summary>
    /// Must carry both RCC_DashboardInputs and RCC_MobileButtons. Awake hands each of them the kept
    /// car's RCC_CarControllerV3, so the car must have that component too.
    /// </summary>
    public GameObject XHUD;

    /// <summary>
    /// Candidate player cars. Field XCarN matches saved value N, so adding a car means adding a
    /// field and a case, and listing the new field in the Destroy calls of every other case.
    /// </summary>
    public GameObject XCar1;
    public GameObject XCar2;
    public GameObject XCar3;
    public GameObject XCar4;
    public GameObject XCar5;
    public GameObject XCar6;
    public GameObject XCar7;
    public GameObject XCar8;
    public GameObject XCar9;
    public GameObject XCar10;
    public GameObject XCar11;
    public GameObject XCar12;
    public GameObject XCar13;
    public GameObject XCar14;
    public GameObject XCar15;
    public GameObject XCar16;
    public GameObject XCar17;
    public GameObject XCar18;
    public GameObject XCar19;
    public GameObject XCar20;
    public GameObject XCar21;
    public GameObject XCar22;
    public GameObject XCar23;
    public GameObject XCar24;

    /// <summary>
    /// Public, but any Inspector value is discarded because Awake always overwrites it from
    /// PlayerPrefs before use.
    /// </summary>
    public int XSelectedCar;

    /// <summary>
    /// Runs once before the first Update and the first physics step. The car choice and the
    /// position freeze therefore take effect before any car can move or any countdown text is
    /// written.
    /// </summary>
    void Awake()
    {

        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so a first run and a
        // stored 0 look the same here.
        XSelectedCar = PlayerPrefs.GetInt("XSelectedCar");

        if (XSelectedCar == 0)
        {

            // Maps that 0 to car 8. For example, a fresh install with no saved choice keeps XCar8
            // and destroys the other 23.
            XSelectedCar = 8;
        }
        // Each case follows one pattern: activate the chosen car, destroy the other 23, then
        // record the chosen car in XSPawnedPlayerCar. Unity's Destroy is deferred to the end of
        // the frame, so the removed cars still exist for the rest of Awake, but nothing below
        // touches them.
        switch (XSelectedCar)
        {

            // SetActive(true) makes the kept car live even if it was placed in the scene inactive.
            case 1:
                XCar1.SetActive(true);
                Destroy(XCar2);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                // This reference is what the camera, HUD and Rigidbody code after the switch works
                // on.
                XSPawnedPlayerCar = XCar1;

                break;
            case 2:
                XCar2.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar2;
                break;
            case 3:
                XCar3.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar2);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar3;

                break;
            // Here and in later cases the Destroy calls are not in numeric order. The order has no
            // effect because every destroy is queued to the same frame end.
            case 4:
                XCar4.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar2);
                Destroy(XCar5);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar4;

                break;
            case 5:
                XCar5.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar5;
                break;
            case 6:
                XCar6.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar6;

                break;
            case 7:
                XCar7.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar7;

                break;
            // Default branch in practice, since a missing or zero save is turned into 8 above.
            case 8:
                XCar8.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar8;

                break;
            case 9:
                XCar9.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar9;

                break;
            case 10:
                XCar10.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar10;

                break;
            case 11:
                XCar11.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar11;

                break;
            case 12:
                XCar12.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar12;

                break;
            case 13:
                XCar13.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar13;

                break;
            case 14:
                XCar14.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar14;

                break;
            case 15:
                XCar15.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar15;

                break;
            case 16:
                XCar16.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar16;

                break;
            case 17:
                XCar17.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar17;

                break;
            case 18:
                XCar18.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar18;

                break;
            case 19:
                XCar19.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar19;

                break;
            case 20:
                XCar20.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar20;

                break;
            case 21:
                XCar21.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar22);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar21;

                break;
            case 22:
                XCar22.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar23);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar22;
                break;
            case 23:
                XCar23.SetActive(true);

                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar24);

                XSPawnedPlayerCar = XCar23;

                break;
            // Unlike the other cases, the 23 destroys come before the activation. The result is
            // the same, because nothing in between reads XCar24 or the destroyed cars.
            case 24:
                Destroy(XCar1);
                Destroy(XCar3);
                Destroy(XCar4);
                Destroy(XCar5);
                Destroy(XCar2);
                Destroy(XCar6);
                Destroy(XCar7);
                Destroy(XCar8);
                Destroy(XCar9);
                Destroy(XCar10);
                Destroy(XCar11);
                Destroy(XCar12);
                Destroy(XCar13);
                Destroy(XCar14);
                Destroy(XCar15);
                Destroy(XCar16);
                Destroy(XCar17);
                Destroy(XCar18);
                Destroy(XCar19);
                Destroy(XCar20);
                Destroy(XCar21);
                Destroy(XCar22);
                Destroy(XCar23);

                XCar24.SetActive(true);

                XSPawnedPlayerCar = XCar24;

                break;
        }
        // The camera follows a Transform, not a GameObject, so it is given the kept car's
        // transform.
        XRCCCam.GetComponent<RCC_Camera>().playerCar = XSPawnedPlayerCar.transform;
        // Both HUD components receive the same RCC_CarControllerV3 instance. Dashboard readouts
        // and mobile buttons therefore act on the one car kept by the switch.
        XHUD.GetComponent<RCC_DashboardInputs>().currentCarController = XSPawnedPlayerCar.GetComponent<RCC_CarControllerV3>();
        XHUD.GetComponent<RCC_MobileButtons>().carControllers = XSPawnedPlayerCar.GetComponent<RCC_CarControllerV3>();

        // FreezePosition locks movement on all three axes but leaves rotation free. The cars
        // cannot roll off the grid before the start but can still settle or turn in place. This
        // assignment also replaces any constraint flags set on the Rigidbody in the Inspector.
        if (XAICar1)
            XAICar1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        if (XAICar2)
            XAICar2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        if (XAICar3)
            XAICar3.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        if (XAICar4)
            XAICar4.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        if (XAICar5)
            XAICar5.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        if (XAICar6)
            XAICar6.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        // The player car has no truth check like the AI cars, so this line expects
        // XSPawnedPlayerCar to be assigned and to have a Rigidbody.
        XSPawnedPlayerCar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;

        // Starts the release timer last, after every constraint has been set. If it ran earlier, a
        // car frozen later in Awake could miss the release.
        StartCoroutine(XStartTimer());
    }

    /// <summary>
    /// Coroutine that waits once and then clears the constraints Awake applied. It runs only once
    /// per scene load because Awake starts it only once.
    /// </summary>
    IEnumerator XStartTimer()
    {
        // WaitForSeconds counts scaled time, as Time.deltaTime in Update does. A change to
        // Time.timeScale therefore stretches or shrinks the release delay and the countdown
        // together. The 2.8 matches the threshold at which Update shows "GO!".
        yield return new WaitForSeconds(2.8f);

        // The same truth check is repeated here because an AI car may have been destroyed during
        // the 2.8 second wait.
        if (XAICar1)
            XAICar1.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (XAICar2)
            XAICar2.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (XAICar3)
            XAICar3.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (XAICar4)
            XAICar4.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (XAICar5)
            XAICar5.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        if (XAICar6)
            XAICar6.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        // RigidbodyConstraints.None clears every flag, not only the position freeze. Each car
        // leaves the start with no constraints at all, whatever its Rigidbody had before Awake.
        XSPawnedPlayerCar.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }

    /// <summary>
    /// Seconds of countdown elapsed, added up from Time.deltaTime. It is public, so a value set in
    /// the Inspector becomes the starting point. A start above 3 skips the countdown entirely and
    /// leaves the text untouched.
    /// </summary>
    public float XStartTimeCounter;

    /// <summary>
    /// Drives the countdown text each frame until the counter passes 3. After that the method does
    /// nothing, at almost no cost.
    /// </summary>
    void Update()
    {
        // Uses <= 3, so the block runs one last time on the frame the counter first goes past 3.
        // The counter then stays at that first value above 3, for example 3.01, for the rest of
        // the scene.
        if (XStartTimeCounter <= 3)
        {
            // The increment comes before the checks, so each frame's text reflects time including
            // the current frame. At 60 frames per second each step is about 0.0167, and the
            // counter first exceeds 0.5 after about 30 frames.
            XStartTimeCounter += Time.deltaTime;
            // The checks are separate ifs, not else-ifs. On a later frame every earlier threshold
            // is also true, and the text is written several times, with the last true branch
            // winning. For example, at a counter of 2.9, "3", "2", "1" and "GO!" are written in
            // that order and "GO!" remains.
            if (XStartTimeCounter > 0.5f)
            {

                XStartText.GetComponent<Text>().text = "3";
            }
            // From above 1.3 the second write replaces "3" in the same frame, so "3" is visible
            // only while the counter is between 0.5 and 1.3, about 0.8 seconds.
            if (XStartTimeCounter > 1.3f)
            {

                XStartText.GetComponent<Text>().text = "2";
            }
            // From above 2.1, "1" wins. Each number therefore shows for about 0.8 seconds, with
            // "2" shown between 1.3 and 2.1.
            if (XStartTimeCounter > 2.1f)
            {

                XStartText.GetComponent<Text>().text = "1";
            }
            // Shown from just after 2.8 seconds, in step with the coroutine's WaitForSeconds(2.8f)
            // release, though the two clocks start at slightly different moments: Awake for the
            // coroutine, the first Update for this counter.
            if (XStartTimeCounter > 2.8f)
            {

                XStartText.GetComponent<Text>().text = "GO!";
            }
            // Uses >= 2.95, so "GO!" is visible for only about 0.15 seconds, roughly nine frames
            // at 60 per second. From then on every pass ends with this write, so the text stays
            // empty after the counter stops at its first value above 3.
            if (XStartTimeCounter >= 2.95f)
            {

                XStartText.GetComponent<Text>().text = string.Empty;
            }
        }

    }


}
