/*
 * Receives callback strings, such as ad or payment results, on a GameObject kept across scene
 * loads and logs them; each recognised type only writes an empty log line.
 */
using UnityEngine;
public class AndroidCustomAPI : MonoBehaviour
{
    public static AndroidCustomAPI instance;

    private void Awake()
    {
        // The object is named after its type so senders that address objects by name can reach it.
        gameObject.name = this.GetType().ToString();
        DontDestroyOnLoad(this);
    }

    public void OnRewardCall(string adtype)
    {
        Debug.Log("pay_ AndroidCustomAPI.OnRewardCallback(), adtype is " + adtype);
        if (adtype.Equals("reward"))
        {
            Debug.Log("");
        }
        if (adtype.Equals("Pay_success"))
        {
            Debug.Log("");
        }
        if (adtype.Equals("raffle"))
        {
            Debug.Log("");
        }
        if (adtype.Equals("skin"))
        {
            Debug.Log("");
        }
    }

    public void OnTestCall(string str)
    {

    }
}
