/*
 * Static class whose single method, Baslat, has an empty body.
 */
using UnityEngine;

public static class Menu
{

    public static void Baslat()
    {

    }
}
