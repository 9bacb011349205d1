/*
 * Builds the scene's shared state in the static Ana class. Awake enables immersive mode, caps the
 * frame rate, resets Ana, hides the play camera, parses forty levels from the comma-separated
 * strings in levels_sc.lev into Ana.levs, and only then calls Ana.InitData. Start applies language
 * labels, UI and quality settings, then fills sixteen arrays of ten objects from scene objects
 * named av01 to av16. Update keeps Ana.ilk_frame_b true for the first frame and shows the joystick
 * object only while Ana.game_b is set.
 */
using UnityEngine;
using Convert = System.Convert;

public class Genel : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode();

        Application.targetFrameRate = 30;

        Ana.Baslat();

        // Starts outside gameplay, so the first Update hides the joystick object.
        Ana.game_b = false;

        Ana.play_cam.enabled = false;


        // Levels are parsed before Ana.InitData runs, so all forty entries of Ana.levs are filled
        // by the time InitData is called.
        PrepareLevels();

        Ana.InitData();

        // Raised for the first frame and cleared by Genel's first Update, so whether another
        // script's first Update still sees true depends on script execution order.
        Ana.ilk_frame_b = true;
    }


    void Start()
    {
        Ana.DillereGoreEtiketler();

        Ana.AyarlaraGoreUI();

		Ana.AyarlaraGoreKalite();

        // GameObject.Find only returns active objects, so av01 to av16 must be active in the
        // scene, and Ana.avparent must be non-null when this runs.
        KopyaNesneleriNolariylaOlustur();
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Ana.ilk_frame_b)
            Ana.ilk_frame_b = false;

        // Re-applied every frame, so a change to Ana.game_b shows or hides the joystick within one
        // frame.
        if (Ana.game_b)
        { NGUITools.SetActive(Ana.go_joy, true); }
        else
        { NGUITools.SetActive(Ana.go_joy, false); }
    }




    /// <summary>
    /// For each name av01 to av16, stores the scene object itself at index 0 and nine Instantiate
    /// copies at indices 1 to 9. Copies are renamed, for example av05_x1 to av05_x9, and parented
    /// under Ana.avparent, while the original keeps its own name and parent. A missing template
    /// leaves index 0 null and makes Instantiate fail.
    /// </summary>
    private void KopyaNesneleriNolariylaOlustur()
    {
        uint i;


        Ana.av01_a = new GameObject[10];
        Ana.av01_a[0] = GameObject.Find("av01"); i = 1;
        // i runs from 1 to 9, giving ten entries per array, and is reset to 1 before each later
        // block.
        while (i < 10) 
            { Ana.av01_a[i] = GameObject.Instantiate(Ana.av01_a[0]); Ana.av01_a[i].name = "av01_x" + i.ToString(); Ana.av01_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av02_a = new GameObject[10];
        Ana.av02_a[0] = GameObject.Find("av02"); i = 1;
        while (i < 10) 
            { Ana.av02_a[i] = GameObject.Instantiate(Ana.av02_a[0]); Ana.av02_a[i].name = "av02_x" + i.ToString(); Ana.av02_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av03_a = new GameObject[10];
        Ana.av03_a[0] = GameObject.Find("av03"); i = 1;
        while (i < 10) 
            { Ana.av03_a[i] = GameObject.Instantiate(Ana.av03_a[0]); Ana.av03_a[i].name = "av03_x" + i.ToString(); Ana.av03_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av04_a = new GameObject[10];
        Ana.av04_a[0] = GameObject.Find("av04"); i = 1;
        while (i < 10) 
            { Ana.av04_a[i] = GameObject.Instantiate(Ana.av04_a[0]); Ana.av04_a[i].name = "av04_x" + i.ToString(); Ana.av04_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av05_a = new GameObject[10];
        Ana.av05_a[0] = GameObject.Find("av05"); i = 1;
        while (i < 10) 
            { Ana.av05_a[i] = GameObject.Instantiate(Ana.av05_a[0]); Ana.av05_a[i].name = "av05_x" + i.ToString(); Ana.av05_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av06_a = new GameObject[10];
        Ana.av06_a[0] = GameObject.Find("av06"); i = 1;
        while (i < 10) 
            { Ana.av06_a[i] = GameObject.Instantiate(Ana.av06_a[0]); Ana.av06_a[i].name = "av06_x" + i.ToString(); Ana.av06_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av07_a = new GameObject[10];
        Ana.av07_a[0] = GameObject.Find("av07"); i = 1;
        while (i < 10) 
            { Ana.av07_a[i] = GameObject.Instantiate(Ana.av07_a[0]); Ana.av07_a[i].name = "av07_x" + i.ToString(); Ana.av07_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av08_a = new GameObject[10];
        Ana.av08_a[0] = GameObject.Find("av08"); i = 1;
        while (i < 10) 
            { Ana.av08_a[i] = GameObject.Instantiate(Ana.av08_a[0]); Ana.av08_a[i].name = "av08_x" + i.ToString(); Ana.av08_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av09_a = new GameObject[10];
        Ana.av09_a[0] = GameObject.Find("av09"); i = 1;
        while (i < 10) 
            { Ana.av09_a[i] = GameObject.Instantiate(Ana.av09_a[0]); Ana.av09_a[i].name = "av09_x" + i.ToString(); Ana.av09_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av10_a = new GameObject[10];
        Ana.av10_a[0] = GameObject.Find("av10"); i = 1;
        while (i < 10) 
            { Ana.av10_a[i] = GameObject.Instantiate(Ana.av10_a[0]); Ana.av10_a[i].name = "av10_x" + i.ToString(); Ana.av10_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av11_a = new GameObject[10];
        Ana.av11_a[0] = GameObject.Find("av11"); i = 1;
        while (i < 10) 
            { Ana.av11_a[i] = GameObject.Instantiate(Ana.av11_a[0]); Ana.av11_a[i].name = "av11_x" + i.ToString(); Ana.av11_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av12_a = new GameObject[10];
        Ana.av12_a[0] = GameObject.Find("av12"); i = 1;
        while (i < 10) 
            { Ana.av12_a[i] = GameObject.Instantiate(Ana.av12_a[0]); Ana.av12_a[i].name = "av12_x" + i.ToString(); Ana.av12_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av13_a = new GameObject[10];
        Ana.av13_a[0] = GameObject.Find("av13"); i = 1;
        while (i < 10) 
            { Ana.av13_a[i] = GameObject.Instantiate(Ana.av13_a[0]); Ana.av13_a[i].name = "av13_x" + i.ToString(); Ana.av13_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av14_a = new GameObject[10];
        Ana.av14_a[0] = GameObject.Find("av14"); i = 1;
        while (i < 10) 
            { Ana.av14_a[i] = GameObject.Instantiate(Ana.av14_a[0]); Ana.av14_a[i].name = "av14_x" + i.ToString(); Ana.av14_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av15_a = new GameObject[10];
        Ana.av15_a[0] = GameObject.Find("av15"); i = 1;
        while (i < 10) 
            { Ana.av15_a[i] = GameObject.Instantiate(Ana.av15_a[0]); Ana.av15_a[i].name = "av15_x" + i.ToString(); Ana.av15_a[i].transform.parent = Ana.avparent.transform; i++; }


        Ana.av16_a = new GameObject[10];
        Ana.av16_a[0] = GameObject.Find("av16"); i = 1;
        while (i < 10) 
            { Ana.av16_a[i] = GameObject.Instantiate(Ana.av16_a[0]); Ana.av16_a[i].name = "av16_x" + i.ToString(); Ana.av16_a[i].transform.parent = Ana.avparent.transform; i++; }
    }


    /// <summary>
    /// Always returns (0, 0); nothing random is drawn.
    /// </summary>
    Vector2 RasgeleKon()
    {
        Vector2 konum;
        konum = new Vector2(0.0f, 0.0f);
        return konum;
    }


    /// <summary>
    /// Returns a uniform scale bgn * tem, with bgn from 0.9 to 1.4 and tem from 0.5 to 2 divided by
    /// 3, so the factor lies between about 0.15 and 0.93. For example bgn 1.2 and tem 1.5 give 1.2
    /// * 0.5 = 0.6 on every axis.
    /// </summary>
    Vector3 RasgeleSca()
    {
        float min;
        float max;
        float bgn;
        float tem;

        min = 0.9f;
        max = 1.4f;
        bgn = Random.Range(min, max);

        tem = Random.Range(0.5f, 2.0f);
        tem /= 3.0f;

        return new Vector3(bgn * tem, bgn * tem, bgn * tem);
    }


    /// <summary>
    /// Returns a flat scale: y is bgn from 0.05 to 0.15, while x and z are bgn stretched by tem
    /// from 1.5 to 3. For example bgn 0.1 and tem 2 give (0.2, 0.1, 0.2).
    /// </summary>
    Vector3 RasgeleScaK()
    {
        float min;
        float max;
        float bgn;
        float tem;

        min = 0.05f;
        max = 0.15f;
        tem = Random.Range(1.5f, 3.0f);

        bgn = Random.Range(min, max);

        return new Vector3(bgn * tem, bgn, bgn * tem);
    }

    /// <summary>
    /// Returns the text of level string a from position k up to the next comma and moves k past
    /// that comma, so successive calls walk the fields in order. With "1,3," and k = 0 it returns
    /// "1" and sets k to 2. Every field read needs a trailing comma, since a missing comma makes
    /// IndexOf return -1 and Substring throw.
    /// </summary>
    string SiradakiValue(int a, ref int k)
    {
        string sl;
        int x;

        x = levels_sc.lev[a].IndexOf(',', k);

        sl = levels_sc.lev[a].Substring(k, x - k);
        k = x + 1;

        return sl;
    }
    

    /// <summary>
    /// Reads level string j field by field into Ana.levs[j]; the reads must follow the string's
    /// layout exactly, because reordering one shifts every later field. A field that is not a
    /// number makes Convert throw, which ends PrepareLevels and the rest of Awake.
    /// </summary>
    void Level_j_Hazirla(int j)
    {
        int x;
        int i;
        int tur, renk;
        int a;

        int k=0;
        string sl;

        float f;
        float scale_x, scale_y, scale_z;
        float hiz_v, hiz_p, rot_p, rot_t, rot_y, rot_o, ekA, ekB;


        sl = SiradakiValue(j, ref k);

        //arazi
        a = Convert.ToInt32(sl);

        // The parsed terrain number is replaced by 1, so arazi is always Terrain1; the read still
        // matters because it moves k past the first field.
        a = 1;

        Ana.levs[j].arazi = "Terrain" + a.ToString();



        //zemin
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].zemin = (uint)a;
        
        //dk
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        // dk, zaman, ucus and the three distances are read as integers but stored in float fields
        // of Lev.
        Ana.levs[j].dk = (int)a;
        
        //weather
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].weather = (uint)a;
        
        //gorev_m
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].gorev_m = (int)a;

        //gorev_h
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].gorev_h = (int)a;


        //starLim1
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].starLim1 = (uint)a;

        //starLim2
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].starLim2 = (uint)a;

        //starLim3
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].starLim3 = (uint)a;
       
        //zaman
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].zaman = a;
        
        //ucus
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].ucus = a;

        //zehir
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].zehir = (uint)a;

        //yakın_mes
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].yakın_mes = a;

        //kovala_mes
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].kovala_mes = a;

        //uzak_mes
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].uzak_mes = a;

        //time
        sl = SiradakiValue(j, ref k);
        // Convert.ToSingle follows the current culture's decimal separator when parsing time and
        // moonphase.
        f = (float)Convert.ToSingle(sl);
        Ana.levs[j].time = (float)f;

        //moonphase
        sl = SiradakiValue(j, ref k);
        f = (float)Convert.ToSingle(sl);
        Ana.levs[j].moonphase = (float)f;

        //av_sayisi
        sl = SiradakiValue(j, ref k);
        a = Convert.ToInt32(sl);
        Ana.levs[j].av_sayisi = (uint)a;

        // x counts prey records left to read and i is the slot being filled; with a count of 0 or
        // less, avlar stays null.
        x=a;
        if (x > 0)
        {
            i = 0;
            Ana.levs[j].avlar = new Av[x];
            for (int y = 0; y < x; y++)
            {
                Ana.levs[j].avlar[y] = new Av();
            }
            // Each prey record is eleven fields: tur, renk, one scale value, then eight floats.
            while (x > 0)
            {
                sl = SiradakiValue(j, ref k);
                tur = System.Convert.ToInt32(sl);
                sl = SiradakiValue(j, ref k);
                renk = System.Convert.ToInt32(sl);

                sl = SiradakiValue(j, ref k);
                scale_x = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                hiz_v = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                hiz_p = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                rot_p = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                rot_t = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                rot_y = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                rot_o = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                ekA = (float)Convert.ToSingle(sl);
                sl = SiradakiValue(j, ref k);
                ekB = (float)Convert.ToSingle(sl);

                // The eight values after scale are stored in tenths, so a field of 25 becomes 2.5;
                // scale is used as written.
                hiz_v /= 10.0f;
                hiz_p /= 10.0f;
                rot_p /= 10.0f;
                rot_t /= 10.0f;
                rot_y /= 10.0f;
                rot_o /= 10.0f;
                ekA /= 10.0f;
                ekB /= 10.0f;

                // One scale field gives the same size on all three axes.
                scale_y = scale_x;
                scale_z = scale_x;
            
            
                Ana.levs[j].avlar[i].tur = (uint)tur;
                Ana.levs[j].avlar[i].renk = (uint)renk;
                Ana.levs[j].avlar[i].scale = new Vector3(scale_x, scale_y, scale_z);
                Ana.levs[j].avlar[i].hiz_v = hiz_v;
                Ana.levs[j].avlar[i].hiz_p = hiz_p;
                Ana.levs[j].avlar[i].rot_p = rot_p;
                Ana.levs[j].avlar[i].rot_t = rot_t;
                Ana.levs[j].avlar[i].rot_y = rot_y;
                Ana.levs[j].avlar[i].rot_o = rot_o;
                Ana.levs[j].avlar[i].ekA = ekA;
                Ana.levs[j].avlar[i].ekB = ekB;


                x--;
                i++;
            }
        }
    }

    /// <summary>
    /// Creates forty empty Lev objects, then parses string j into each, so levels_sc.lev must hold
    /// at least forty strings or indexing throws.
    /// </summary>
    void PrepareLevels()
    {
        uint j;


        Ana.levs = new Lev[40];
        j=0;
        while (j < 40)
        {
            Ana.levs[j] = new Lev();
            j++;
        }
        

        j = 0;
        j=0;
        while (j < 40) { Level_j_Hazirla((int)j); j++; }
        
    }

}

/// <summary>
/// Record for one level. Level_j_Hazirla fills arazi, zemin, dk, weather, the gorev and star-limit
/// fields, zaman, ucus, zehir, the three distances, time, moonphase, av_sayisi and avlar; in this
/// file the other fields keep their defaults.
/// </summary>
public class Lev
{
    public string arazi;
    public uint zemin = 0;
    public uint agac_sayisi = 0;
    public uint cali_sayisi = 0;
    public uint odun_sayisi = 0;
    public uint kaya_sayisi = 0;
    public uint av_sayisi = 0;
    public uint muce_sayisi = 0;
    public uint mant_sayisi = 0;
    public Agac[] agaclar;
    public Cali[] calilar;
    public Odun[] odunlar;
    public Kaya[] kayalar;
    public Av[] avlar;
    public Muce[] muceler;
    public Mant[] mantlar;
    public float zaman = 0.0f;
    public float ucus = 0.0f;
    public float yakın_mes = 0.0f;
    public float kovala_mes = 0.0f;
    public float uzak_mes = 0.0f;
    public float zorluk = 0.0f;
    public uint starLim1 = 0;
    public uint starLim2 = 0;
    public uint starLim3 = 0;
    public uint zehir = 0;
    public uint weather = 0;
    public float time = 0;
    public float dk = 0;
    public float moonphase = 0;

    public bool lock_b;
    public int stars = 0;
    public uint rekor_puan = 0;

    public int gorev_m;
    public int gorev_h = 0;
}

/// <summary>
/// Holds a type number, a 2D position starting at (0, 0) and a scale that is zero until set.
/// </summary>
public class Agac
{
    public uint tur = 0;
    public Vector2 konum = new Vector2(0, 0);
    public Vector3 scale;
}

public class Cali
{
    public uint tur = 0;
    public Vector2 konum = new Vector2(0, 0);
    public Vector3 scale;
}

/// <summary>
/// Same as Agac plus two direction components starting at 0.
/// </summary>
public class Odun
{
    public uint tur = 0;
    public Vector2 konum = new Vector2(0, 0);
    public Vector3 scale;
    public float yon_x = 0;
    public float yon_y = 0;
}

/// <summary>
/// Same as Agac plus a rotation vector starting at zero.
/// </summary>
public class Kaya
{
    public uint tur = 0;
    public Vector2 konum = new Vector2(0, 0);
    public Vector3 scale;
    public Vector3 rotation;
}

/// <summary>
/// Filled by Level_j_Hazirla: the eight float fields hold the level text's values divided by ten,
/// and scale has equal components.
/// </summary>
public class Av
{
    public uint tur = 0;
    public Vector3 scale;
    public uint renk = 0;
    public float hiz_v = 0;
    public float hiz_p = 0;
    public float rot_p = 0;
    public float rot_t = 0;
    public float rot_y = 0;
    public float rot_o = 0;
    public float ekA = 0;
    public float ekB = 0;
}

public class Muce
{
    public uint tur = 0;
    public Vector3 scale;
}

public class Mant
{
    public uint tur = 0;
    public Vector3 scale;
}
