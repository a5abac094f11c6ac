using UnityEngine;


/// <summary>
/// Applies the chosen trailer option. CurrentTrailer indexes TrailerCount, TrailerWheelActive and
/// PlayerLoader, so all three arrays must be at least as long as the number of options.
/// </summary>
public class TrailerManager : MonoBehaviour {

    [Header("Trailer Settings")]
    public ManagerOnTruck TruckManager;  //Player Truck
    public GameObject Trailer;

    //loader
    public GameObject[] PlayerLoader;  //  whole Trailer boxes

    public GameObject[] wheelsActive1;  //trailer wheels with tire
    public GameObject[] wheelsActive2;  //trailer wheels with belt
    public GameObject[] wheelsActive3;  //trailer wheels without tire


    public GameObject Com1;   //center of mass1
    public GameObject Com2;  //center of mass 2
    /// <summary>
    /// 0 selects Com1 as the centre of mass; any other value selects Com2.
    /// </summary>
    public int[] TrailerCount;   //trailer count      
    /// <summary>
    /// Any value other than 0 or 1 falls through to the wheels without tire.
    /// </summary>
    public int[] TrailerWheelActive;  //0=tire 1=belt 2=without tire
    public int CurrentTrailer;

    [Header("Trailer Pick Active")]
    public bool ActiveTrailer = true;          //trailer mechanic active or deactice

    /// <summary>
    /// Uses TrailerRefresh, which neither sets TruckManager.TailerActive nor changes the centre of
    /// mass, and applies whatever CurrentTrailer already holds.
    /// </summary>
    private void OnEnable()
    {
        if (ActiveTrailer)
        {
            TrailerRefresh();
        }          

    }

    public void TrailerOn()
    {
        Trailer.SetActive(true);
        TruckManager.TailerActive = true;
    }
    public void TrailerOff()
    {
        Trailer.SetActive(false);
        TruckManager.TailerActive = false;
    }

    public void SetTrailer(int num)
    {   //getloader index
        // num must be a valid index into the three option arrays, or an IndexOutOfRangeException
        // is thrown.
        CurrentTrailer = num;
        TrailerActive();

    }

    private void TrailerActive()
    {
        TruckManager.TailerActive = true;

        // Hiding every loader before enabling one keeps exactly one loader visible.
        if (!Trailer.activeInHierarchy) Trailer.SetActive(true);   //set trailer

        //off last selected 
        foreach (GameObject loader in PlayerLoader) if (loader.activeInHierarchy) loader.SetActive(false);          


        //set Center of truck1

        if (this.gameObject.tag=="Player")
        {
            // The centre of mass changes only on an object tagged Player. Trailer must carry an
            // RCCTruckTrailer.
            if (TrailerCount[CurrentTrailer] == 0)
                Trailer.GetComponent<RCCTruckTrailer>().centerOfMass = Com1.transform;
            else
                Trailer.GetComponent<RCCTruckTrailer>().centerOfMass = Com2.transform;

        }

        //wheel on off

        if (TrailerWheelActive[CurrentTrailer] == 0)
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(true);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(false);
        }
        else if (TrailerWheelActive[CurrentTrailer] == 1)
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(true);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(false);

        }
        else
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(true);

        }


        //worker on
        PlayerLoader[CurrentTrailer].SetActive(true);

    }

    //set active false for refresh on ready
    private void TrailerRefresh()
    {
        
        if (!Trailer.activeInHierarchy) Trailer.SetActive(true);   //set trailer

        //off last selected 
        foreach (GameObject loader in PlayerLoader) if (loader.activeInHierarchy) loader.SetActive(false);


        if (TrailerWheelActive[CurrentTrailer] == 0)
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(true);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(false);
        }
        else if (TrailerWheelActive[CurrentTrailer] == 1)
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(true);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(false);

        }
        else
        {
            foreach (GameObject h in wheelsActive1)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive2)
                h.SetActive(false);

            foreach (GameObject h in wheelsActive3)
                h.SetActive(true);

        }


        //worker on
        PlayerLoader[CurrentTrailer].SetActive(true);

    }
}
