// Stand-in for the DorbeVan ad service, which can't be had here: it shows no ad and only prints
// where the banner would show.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { Bottom, Top, BottomLeft, Down, adPostionCenter, adPostionTop }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        Debug.Log("Ad banner: " + position);
    }
}
