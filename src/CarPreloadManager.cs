/*
 * Keeps a pool of car objects hidden whenever this component is enabled, and on request shows a
 * random choice of the hidden ones, never more than are hidden.
 */
using UnityEngine;

    public class CarPreloadManager : MonoBehaviour
    {

        #region Vars

            #region Public

                public GameObject[] Cars;

            #endregion

        #endregion

        #region MonoBehaviour Methods

            private void OnEnable()
            {
                foreach (GameObject p_Car in Cars)
                {
                    p_Car.SetActive(false);
                }
            }

        #endregion

        #region My Methods

            public void PreloadCarsIntoCrane(int n)
            {
                int p_Available = 0;
                foreach (GameObject p_Car in Cars)
                {
                    if (p_Car.activeSelf == false)
                    {
                        p_Available++;
                    }
                }
                // Clamps the request to the hidden count: with five cars of which two are hidden,
                // asking for three shows two.
                if (n > p_Available)
                {
                    n = p_Available;
                }

                Random.InitState((int)System.DateTime.Now.Ticks);
                for(int i = 0; i < n; i++)
                {
                    int rand = Random.Range(0, Cars.Length);
                    if (Cars[rand].activeSelf == false)
                    {
                        Cars[rand].SetActive(true);
                    }
                    else
                    {
                        // Landing on a car already shown adds one more pass, so the loop ends only
                        // after n hidden cars have been shown.
                        n++;
                    }
                }
            }

        #endregion

    }
