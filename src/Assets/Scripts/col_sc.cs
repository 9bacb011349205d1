/*
 * Disables the collider of an object whose renderer has been unseen for longer than Ana.donma_t
 * seconds, and enables it again when the renderer becomes visible; nothing happens while
 * Ana.game_b is false.
 */
using UnityEngine;

public class col_sc : MonoBehaviour 
{
    bool          don_b;
    float         c_don;
    Renderer      rende;

    // Use this for initialization
    void Start() 
    {
        if (!gameObject.name.StartsWith("Terr", System.StringComparison.Ordinal))
        {
            rende = gameObject.GetComponentInChildren<Renderer>();
        }

    }

    // Update is called once per frame
    void Update() 
    {
        if (rende == null)
        {
            return;
        }

        if (Ana.game_b == false)
        {
            return;
        }

        if (don_b == true)
        {
            if (rende.isVisible == true) 
            {
                DonCoz();
            }
        }
        else
        {
            if (rende.isVisible == false) 
            {
                float uzak = Vector3.Distance(this.transform.position, Ana.aaaaBas.transform.position);
                if (uzak > Ana.kova_mesa)
                {
                    c_don = 10;
                }
                // c_don grows only on unseen frames and is cleared once it triggers Don.
                c_don += Time.deltaTime;

                if (c_don > Ana.donma_t) 
                {
                    c_don = 0;

                    Don();
                }
            }
        }
    }

    void Don() 
    {
        don_b = true;
        GetComponent<Collider>().enabled = false;
    }

    void DonCoz() 
    {
        don_b = false;
        GetComponent<Collider>().enabled = true;
    }

    void Exp() 
    {
        GetComponent<Collider>().enabled = false;
        // Random.Range with int arguments yields 0 to 9999, so the object lands at a height from
        // 1234567 to 1334557 in steps of 10; Imp turns the collider back on but does not move the
        // object back.
        transform.position = new Vector3(transform.position.x, 1234567 + (int)Random.Range(0,10000)*10, transform.position.z);
    }

    void Imp()
    {
        GetComponent<Collider>().enabled = true;
    }
}
