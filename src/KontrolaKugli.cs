/*
 * Runs the board of a hex-offset bubble shooter: an 11-by-7 grid of integer cell codes in
 * matricaKonacna, mirrored by row objects whose children are the ball sprites. Update turns a
 * pointer drag into an aim angle and a laser guide that bounces once off a wall, and on release
 * passes the angle to the KuglaIspaljivanje on novaLoptica. UdarioKuglu takes the struck object,
 * the side it was hit on and the ball code, picks the free cell next to it and calls
 * DodajNaPoziciji. That method resolves the shot (fire diagonals, water rows, same-colour groups
 * with bombs); ProveriPreostale then drops balls no longer hanging from row 0, and OsveziBoje
 * turns the per-cell destroy marks into falling sprites, effects and score. NovaLoptica counts
 * each shot and on a schedule that speeds up lets SpustiRed1, SpustiRed and DodajUNiz lower the
 * board and add a random top row; a full board ends the game in KrajIgre.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

public class KontrolaKugli : MonoBehaviour {

    /// <summary>
    /// Sound player; the indices used here are 0 plain landing, 1 game over, 2 falling ball, 3 bomb
    /// blast, 4 shot, 6 match, 8 fire shot and 9 water hit.
    /// </summary>
    public KontrolaZvukaBubble pustiZvuk;
    /// <summary>
    /// Tutorial panels; the rainbow, water, bomb and metal panels open the first time that type
    /// appears in a new top row, and all five are hidden in KrajIgre.
    /// </summary>
    public GameObject tutorijalDuga;
    public GameObject tutorijalVodena;
    public GameObject tutorijalBomba;
    public GameObject tutorijalMetalna;
    public GameObject tutorijalVatrena;

    /// <summary>
    /// Turned to face the pointer together with novaLoptica while the aim guide is shown.
    /// </summary>
    public GameObject Top;
    /// <summary>
    /// Grid size, R rows by C columns; row 10 is the bottom row, and a landing cell below it ends
    /// the game.
    /// </summary>
    int R = 11;
    int C = 7;
    /// <summary>
    /// One row object per board row; after DodajUNiz sorts it by name, index i holds row i and
    /// child j of that row is the sprite of cell (i, j).
    /// </summary>
    Transform[] celelopte1 = new Transform[11];
    public kontrolerEkrana kontrolaEkrana;
    /// <summary>
    /// Number of rows holding at least one ball, recounted by IspitajBrojRedova; reaching R means a
    /// full board. Start resets it because a static field keeps its value across scene loads.
    /// </summary>
    public static int trenutniBrojRedova = 0;
    public TextMesh ScoreTXT;
    public TextMesh CoinsTXT;
    public TextMesh OsvojeniNovciciTXT;
    /// <summary>
    /// Particle effect spawned at balls cleared by a match or a bomb blast, tinted from Boja.
    /// </summary>
    public GameObject VatrometEffect;
    public GameObject lopticaObicnaPrefab;
    public GameObject lopticaBombaPrefab;
    public GameObject lopticaVatrenaPrefab;
    public GameObject lopticaVodenaPrefab;
    /// <summary>
    /// Wave spawned once per water hit; lopticaVodenaPrefab is the per-ball drop spawned later by
    /// VodenomBombomUnisti.
    /// </summary>
    public GameObject lopticaVodenaPrefabTalas;


    /// <summary>
    /// Moved on each descent to the x offset matching the new row parity.
    /// </summary>
    public GameObject nultiRed;

    //////  BOJE/////////
    public Sprite crvena;
    public Sprite ljubicasta;
    public Sprite narandzasta;
    public Sprite plava;
    public Sprite zelena;
    public Sprite rainbow;
    public Sprite bomba;
    public Sprite metal;
    public Sprite vodena;
    public Sprite vatrena;
    /// <summary>
    /// Particle tint per colour code, indexed directly by the code.
    /// </summary>
    public Color[] Boja;

    /// <summary>
    /// Board state: -1 empty, 0–4 plain colours, 101 rainbow, 102 bomb, 103 metal, 104 water, 105
    /// fire. Rows are allocated 8 wide but only columns 0 to C-1 are read or written.
    /// </summary>
    int[][] matricaKonacna;
    /// <summary>
    /// For each cell cleared in the current shot, the code it held, so OsveziBoje can give the
    /// falling copy the right sprite after the cell is already -1.
    /// </summary>
    int[][] bojaZaUnistenje;

    /// <summary>
    /// Search marks shared by DepthFirstSearch, PojedinacniFlood, SkloniPrveSusede and
    /// UnistiCeoRed; a new search has to start from cleared marks.
    /// </summary>
    bool[][] visited;
    /// <summary>
    /// Set for each cell reachable from a ball in row 0; ProveriPreostale empties every cell left
    /// unset.
    /// </summary>
    bool[][] ostaje;
    /// <summary>
    /// How each cell was cleared in this shot (plain, fire, bomb, water); OsveziBoje picks the
    /// effect from these, testing water, then fire, then bomb, then plain. All four are reset at
    /// the start of DodajNaPoziciji.
    /// </summary>
    bool[][] unistene;
    bool[][] unisteneVatrenom;
    bool[][] unisteneBombom;
    bool[][] unisteneVodenom;
    /// <summary>
    /// Size of the connected group found by DepthFirstSearch: a bomb adds 2, any other ball 1.
    /// </summary>
    int count = 0;
    /// <summary>
    /// Input gate: aiming works only while true. A valid release clears it; NovaLoptica or
    /// SpustiRed1 sets it again.
    /// </summary>
    bool kliknuto = true;
    /// <summary>
    /// Number of descents so far. Each descent moves every row one index down, so its parity flips
    /// which side the diagonal neighbours of a row lie on (see ok2).
    /// </summary>
    int brojDodatnihRedova = 0;



    /// <summary>
    /// Shots counted by NovaLoptica to time descents.
    /// </summary>
    int brojIspaljenihKugli = 0;
    /// <summary>
    /// Balls to squash in the landing animation; it may hold duplicates until EfekatLoptica removes
    /// them.
    /// </summary>
    List<GameObject> zaAnimaciju = new List<GameObject>();
   
    int score = 0;
    int coins = 0;
    /// <summary>
    /// DvaPutaProveri allows PrviSusediNakonSudara a single recursive step, and jednom lets it
    /// start only one EfekatLoptica; EfekatLoptica sets both back when it ends.
    /// </summary>
    bool DvaPutaProveri = true;
    bool jednom = true;

    /// <summary>
    /// Row and column of the struck ball, or row 0 and the wall column for a top hit; a fire ball
    /// burns from here.
    /// </summary>
    int vatrenaPozX = 0;
    int vatrenaPozY = 0;
    /// <summary>
    /// KreniLaser is true while the aim angle is in the allowed range; pogodjenaVodena is set when
    /// the landed ball touches a water ball.
    /// </summary>
    bool KreniLaser = false, pogodjenaVodena = false;
    bool ispaljenaVatrena = false;
    bool pogodjenaVatrena = false;

    /// <summary>
    /// Set while one new top row is generated, when a special type appears whose tutorial is
    /// unseen; it keeps the other special types out of that row.
    /// </summary>
    bool izaslaBomba = false, izaslaDuga = false, izaslaMetalna = false, izaslaVodena = false;
    GameObject efekatUnistenja;
    /// <summary>
    /// Set when a bomb is counted in the matched group; it changes how the group is cleared, and
    /// OsveziBoje resets it.
    /// </summary>
    bool imaBomba = false;


    /// <summary>
    /// m1 is the pointer in screen space, m2 the pointer in world space at depth 20, ugao the aim
    /// angle in degrees.
    /// </summary>
    Vector3 m1;
    Vector3 m2;
    float ugao;
    /// <summary>
    /// Ball that is fired; its KuglaIspaljivanje receives the angle on release.
    /// </summary>
    public GameObject novaLoptica;
    public GameObject laser;
    public GameObject laser2;

    /// <summary>
    /// spustaj makes FixedUpdate move the board toward targetPosition; naSvakaDva switches descents
    /// to every second shot; pomBroj is the stage of the schedule in NovaLoptica.
    /// </summary>
    bool spustaj = false;
    bool naSvakaDva = false;
    int pomBroj = 0;

    /// <summary>
    /// Lets SpustiRed1 lower the board only once per shot; NovaLoptica sets it again for each shot.
    /// </summary>
    bool ograniciSpustanjeJednom = true;
    /// <summary>
    /// Number of rows added so far minus one, capped at 10; DodajUNiz uses it to know how many
    /// trailing children are added rows.
    /// </summary>
    int pomBrojacRedova = -1;


    GameObject red;
    public GameObject CeoRed;

    //spustanje redova
    public GameObject holderKugle;
    /// <summary>
    /// Holder position the board glides to during a descent, 0.8 below where it started.
    /// </summary>
    Vector3 targetPosition = Vector3.zero;
    /// <summary>
    /// Counts added rows so their x offset alternates between -.23 and .23.
    /// </summary>
    int brojacZaOffset = 0;

    /// <summary>
    /// Allows only one coin per shot for bomb-cleared balls.
    /// </summary>
    bool dodajNovcicezaBombu = true;

    GameObject lopticaPadaObicna;
    /// <summary>
    /// vodenaBomba hands the hiding of cleared cells to VodenomBombomUnisti; efekat limits the wave
    /// and the drops to one set per water hit.
    /// </summary>
    bool vodenaBomba = false;
    bool efekat = false;

    /// <summary>
    /// Collects the balls around a landed ball that made no match so they can squash; the
    /// neighbourhood includes the cell itself. On the first call DvaPutaProveri is true, so the
    /// list is cleared and the search steps once into the first non-empty cell met in scan order
    /// (the row above comes first), adding its neighbours too. That inner call starts
    /// EfekatLoptica, but the coroutine waits 0.05 s before reading the list, so cells the outer
    /// call adds afterwards are still animated.
    /// </summary>
    private void PrviSusediNakonSudara(int x, int y)
    {
        if (DvaPutaProveri)
        {
            zaAnimaciju.RemoveRange(0, zaAnimaciju.Count);
        }
        // Hex neighbourhood used throughout: the same row at c-1..c+1, plus the rows above and
        // below at column c and at one diagonal column that ok2 picks from row parity.
        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(x + dx, dy))
                    if (ok(x + dx, y + dy))
                    {
                        int r2 = x + dx, c2 = y + dy;
                        if (matricaKonacna[r2][c2] != -1)
                        {
                            if (DvaPutaProveri)
                            {
                                DvaPutaProveri = false;

                                PrviSusediNakonSudara(r2, c2);
                            }
                            zaAnimaciju.Add(celelopte1[r2].GetChild(c2).gameObject);


                        }
                    }

        if (jednom)
        {
            jednom = false;
          
            StartCoroutine("EfekatLoptica");
          

        }



    }

    /// <summary>
    /// Squash animation: after 0.05 s duplicates are removed, then each ball is scaled wide (.78 x
    /// .6), tall (.6 x .78) and back to .67, 0.05 s apart. The null checks skip balls destroyed in
    /// the meantime.
    /// </summary>
    IEnumerator EfekatLoptica()
    {
        yield return new WaitForSeconds(.05f);
        zaAnimaciju = zaAnimaciju.Distinct().ToList();
        for (int i = 0; i < zaAnimaciju.Count; i++)
        {
            if(zaAnimaciju[i]!=null)
            zaAnimaciju[i].transform.localScale = new Vector3(.78f, .6f, transform.localScale.z);
        }
        yield return new WaitForSeconds(.05f);

        for (int i = 0; i < zaAnimaciju.Count; i++)
        {
            if (zaAnimaciju[i] != null)
                zaAnimaciju[i].transform.localScale = new Vector3(.6f,.78f, transform.localScale.z);
        }

        yield return new WaitForSeconds(.05f);

        for (int i = 0; i < zaAnimaciju.Count; i++)
        {
            if (zaAnimaciju[i] != null)
                zaAnimaciju[i].transform.localScale = new Vector3(.67f, .67f, transform.localScale.z);
        }

        // Re-arms PrviSusediNakonSudara only when the animation ends, so a landing during it adds
        // to the list without clearing it or starting a second run.
        jednom = true;
        DvaPutaProveri = true;
        
    }


    /// <summary>
    /// The same three-step squash for every ball slot on the board, after a delay of vreme seconds
    /// and with 0.04 s per step; slots of empty cells are scaled as well. Used as a warning before
    /// a descent and after a large clear.
    /// </summary>
    IEnumerator EfekatSvihLoptica(float vreme)
    {
        yield return new WaitForSeconds(vreme);

        for (int i = 0; i < celelopte1.Length; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (celelopte1[i] != null)
                    celelopte1[i].GetChild(j).transform.localScale = new Vector3(.78f, .6f, transform.localScale.z);
            }

        }

        yield return new WaitForSeconds(.04f);

        for (int i = 0; i < celelopte1.Length; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (celelopte1[i] != null)
                    celelopte1[i].GetChild(j).transform.localScale = new Vector3(.6f, .78f, transform.localScale.z);
            }

        }
        yield return new WaitForSeconds(.04f);
        for (int i = 0; i < celelopte1.Length; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (celelopte1[i] != null)
                    celelopte1[i].GetChild(j).transform.localScale = new Vector3(.67f, .67f, transform.localScale.z);
            }

        }


    }

    


    /// <summary>
    /// Places a landed ball next to the struck one. Udarena is either a top-wall piece or a ball
    /// whose name gives its row and column; pomX and pomY tell which side it was struck on (pomY
    /// below -.4 means from underneath), and bojica is the code of the fired ball. Below a ball,
    /// rows with even r + brojDodatnihRedova have their lower neighbours at c and c+1, odd ones at
    /// c-1 and c. NovaLoptica runs after every placement, including a top hit.
    /// </summary>
    public void UdarioKuglu(Transform Udarena, float pomX, float pomY, int bojica)
    {



        if (Udarena.name.Contains("Gore"))
        {
            int x = 0;
            try
            {
                // Top-wall names carry a single column digit at index 4, and the ball is placed in
                // row 0 at that column; a fire ball burns from there.
                x = int.Parse(Udarena.name.Substring(4, 1));
                vatrenaPozX = 0;
                vatrenaPozY = x;
                ispaljenaVatrena = bojica == 105;
                DodajNaPoziciji(0, x, bojica);


            }
            catch (UnityException ex)
            {

                Debug.LogError(ex.ToString());
            }
        }
        else
        {
            int r = 0, c = 0;
            try
            {
                // Ball names are "KuglaRed" + row + "Kolona" + column. "KuglaRed" is 8 characters,
                // so the row runs from index 8 to "Kolona", and the column is the last digit.
                // Example: "KuglaRed10Kolona5" gives r = 10, c = 5.
                r = int.Parse(Udarena.name.Substring(8, Udarena.name.IndexOf("Kolona") - 8));
                c = int.Parse(Udarena.name.Substring(Udarena.name.Length - 1));

            }
            catch (UnityException ex)
            {

                Debug.LogError(ex.ToString());
            }





            // Remembered so that a fire ball burns from the struck ball rather than from its own
            // landing cell.
            vatrenaPozX = r;
            vatrenaPozY = c;

            if (bojica == 105)
            {
                ispaljenaVatrena = true;
                pustiZvuk.PustiZvuk(8);
                Debug.Log(" Ispaljea Vatrena ZVUK");
            }
            else
            {
                ispaljenaVatrena = false;
            }

            // Edge columns need their own cases so no target leaves columns 0–6: a hit toward the
            // wall goes to the row below in the same column. Example: c = 6 struck from the right
            // side gives (r+1, 6); struck from the left side, (r, 5).
            if (c == 0 || c == 6)
            {
                if (pomY < -.4f)
                {
                    if (pomX < 0)
                    {

                        // Struck from below-left. With brojDodatnihRedova = 0, r = 2, c = 6 lands
                        // at (3, 6), while r = 3, c = 6 lands at (4, 5), the left-shifted lower
                        // neighbour of an odd row.
                        if ((r + brojDodatnihRedova) % 2 == 0)
                        {
                            DodajNaPoziciji(r + 1, c, bojica);
                        }
                        else
                        {
                            if (c == 0)
                            {
                                DodajNaPoziciji(r + 1, c, bojica);
                            }

                            else
                            {
                                DodajNaPoziciji(r + 1, c - 1, bojica);
                            }
                        }



                    }
                    else
                    {
                        if ((r + brojDodatnihRedova) % 2 == 1)
                        {
                            DodajNaPoziciji(r + 1, c, bojica);

                        }
                        else
                        {
                            if (c == 0)
                            {
                                DodajNaPoziciji(r + 1, c + 1, bojica);

                            }
                            else
                            {

                                DodajNaPoziciji(r + 1, c, bojica);


                            }



                        }
                    }
                }
                else
                {
                    if (pomX < 0)
                    {
                        if ((r + brojDodatnihRedova) % 2 == 0)
                        {
                            if (c == 0)
                            {
                                DodajNaPoziciji(r + 1, c, bojica);

                            }
                            else
                            {
                                DodajNaPoziciji(r, c - 1, bojica);

                            }

                        }
                        else
                        {
                            if (c == 0)
                            {
                                DodajNaPoziciji(r + 1, c, bojica);

                            }
                            else
                            {
                                DodajNaPoziciji(r, c - 1, bojica);

                            }



                        }
                    }
                    else
                    {
                        if ((r + brojDodatnihRedova) % 2 == 0)
                        {
                            if (c == 0)
                            {
                                DodajNaPoziciji(r, c + 1, bojica);

                            }
                            else
                            {
                                DodajNaPoziciji(r + 1, c, bojica);


                            }



                        }
                        else
                        {

                            if (c == 0)
                            {
                                DodajNaPoziciji(r, c + 1, bojica);

                            }
                            else
                            {
                                DodajNaPoziciji(r + 1, c, bojica);


                            }
                        }

                    }
                }

            }
            else
            {
                // Middle columns: from below, the lower-left or lower-right neighbour by row
                // parity; from the side, the next cell left or right in the same row. Example: r =
                // 2, c = 3, brojDodatnihRedova = 0, struck below-right, gives (3, 4).
                if (pomY < -.4f)
                {
                    if ((r + brojDodatnihRedova) % 2 == 0)
                    {
                        if (pomX < 0)
                        {
                            DodajNaPoziciji(r + 1, c, bojica);

                        }
                        else
                        {
                            DodajNaPoziciji(r + 1, c + 1, bojica);

                        }



                    }
                    else
                    {
                        if (pomX < 0)
                        {
                            DodajNaPoziciji(r + 1, c - 1, bojica);

                        }
                        else
                        {
                            DodajNaPoziciji(r + 1, c, bojica);


                        }


                    }
                }
                else
                {
                    if (pomX < 0)
                    {
                        DodajNaPoziciji(r, c - 1, bojica);

                    }
                    else
                    {
                        DodajNaPoziciji(r, c + 1, bojica);

                    }
                }


            }
        }

        NovaLoptica();


    }

    // Use this for initialization
    void Start () {

        // Static row count and score are reset for a new game; both labels start from score, which
        // is 0 here.
        trenutniBrojRedova = 0;
        score = 0;
        ScoreTXT.text = score.ToString();
        CoinsTXT.text = score.ToString();


        // Per-cell arrays are jagged with 8 columns, while every loop stops at C = 7.
        matricaKonacna = new int[R][];
        bojaZaUnistenje = new int[R][];
        visited = new bool[R][];
        ostaje = new bool[R][];
        unistene = new bool[R][];
        unisteneVatrenom = new bool[R][];
        unisteneBombom = new bool[R][];
        unisteneVodenom = new bool[R][];
        for (int i = 0; i < R; i++)
        {
            matricaKonacna[i] = new int[8];
            bojaZaUnistenje[i] = new int[8];
            visited[i] = new bool[8];
            ostaje[i] = new bool[8];
            unistene[i] = new bool[8];
            unisteneVatrenom[i] = new bool[8];
            unisteneVodenom[i] = new bool[8];
            unisteneBombom[i] = new bool[8];
        }


        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {
                matricaKonacna[i][j] = -1;
                bojaZaUnistenje[i][j] = -1;
                visited[i][j] = false;
                ostaje[i][j] = false;
                unistene[i][j] = false;
                unisteneVatrenom[i][j] = false;
                unisteneVodenom[i][j] = false;
                unisteneBombom[i][j] = false;

          
            }
        }

        // Order matters: the rows must exist and be named before OsveziBoje sets their sprites and
        // IspitajBrojRedova counts them.
        PodesiRandomBojePocetak();

        OsveziBoje();

        IspitajBrojRedova();




        /*
         0 - plava 
         1 - zelena
         2 - crvena
         3 - narandzasta
         4 - ljubicasta
         101 - rainbow
         102 - bomba
         103 - metalna
         104 - voden
         105 - vatrena    
        */


    }

    /// <summary>
    /// Resolves one placed ball. Marks from the previous shot are cleared first. If the target cell
    /// is free, a fire ball clears itself and the struck ball and burns a diagonal; any other ball
    /// first checks its neighbours for water, then either water rows are cleared or a same-colour
    /// search runs. A group of three or more is scored and removed, a smaller one only animates.
    /// ProveriPreostale and OsveziBoje run even when the cell was taken; a target row past 10 ends
    /// the game instead.
    /// </summary>
    void DodajNaPoziciji(int x, int y, int boja)
    {
        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {

                bojaZaUnistenje[i][j] = -1;
                unistene[i][j] = false;
                unisteneVatrenom[i][j] = false;
                unisteneVodenom[i][j] = false;
                unisteneBombom[i][j] = false;
                visited[i][j] = false;





            }
        }

       

        // x reaches 11 when the struck ball is in the bottom row and the landing cell lies below
        // it.
        if (x <= 10)
        {
            if (matricaKonacna[x][y] == -1)
            {

                bojaZaUnistenje[x][y] = boja;
                matricaKonacna[x][y] = boja;
                count = 0;


                if (matricaKonacna[x][y] == 105)
                {
                    // A fire ball does not stay: the struck ball's code is saved for its falling
                    // sprite and both cells are emptied before the burn starts from the struck
                    // ball. For a top hit both are the same cell.
                    bojaZaUnistenje[vatrenaPozX][vatrenaPozY] = matricaKonacna[vatrenaPozX][vatrenaPozY];
                    matricaKonacna[x][y] = -1;
                    matricaKonacna[vatrenaPozX][vatrenaPozY] = -1;


                    IspitajZaVatrenuLopticu(vatrenaPozX, vatrenaPozY);
                    // The fire path leaves count at 0 and pogodjenaVatrena set, so neither the
                    // group search nor the landing squash runs for it.
                    coins += 1;
                    CoinsTXT.text = coins.ToString();

                }
                else
                {
                    IspitajPrveSusede(x, y);
                }
               


                //ispitivanje za ispaljivanje voda
                if (!pogodjenaVodena && !ispaljenaVatrena)
                    DepthFirstSearch(x, y, boja, false);
                else if (pogodjenaVodena && !ispaljenaVatrena)
                {
                    // Water hit: rows holding a water ball next to the placed one are cleared, and
                    // count stays 0, so no colour match is scored for this shot.
                    UnistiCeoRed(x, y, boja);
                }





                // The clearing pass must start from clean marks, or every cell counted in the
                // first pass would be skipped.
                for (int i = 0; i < R; i++)
                    for (int j = 0; j < C; j++)
                    {

                        visited[i][j] = false;
                    }



                // count includes the placed ball. Example: a blue landing next to two blues gives
                // 3 and clears; a bomb weighs 2, so a bomb next to the placed ball always reaches
                // the threshold (1 + 2 = 3). The first pass alone decides the points.
                if (count > 2)
                {

                    score += count;

                    DepthFirstSearch(x, y, boja, true);
                    // count is not reset, so the clearing pass adds its own total on top and count
                    // / 2 is the group size when both passes find the same group. Example: five
                    // blues give 5 + 5 = 10, and 10 / 2 = 5 > 4 earns a coin.
                    if (((count/2) > 4)&&!imaBomba)
                    {
                        coins++;
                        CoinsTXT.text = coins.ToString();
                    }
                }
                else
                {
                    // No match: the neighbours squash, except after a fire ball.
                    if(!pogodjenaVatrena && !imaBomba)
                    PrviSusediNakonSudara(x, y);
                }

            }

            try
            {


                ProveriPreostale();
            }
            catch (UnityException ex)
            {

                Debug.Log(ex);
            }


            OsveziBoje();

        }
        else
        {
            KrajIgre();
        }

    }

    /// <summary>
    /// Drops floating balls. After FloodFillSve marks what hangs from row 0, each non-empty
    /// unmarked cell in the first trenutniBrojRedova rows (as last counted) gets a destroy mark,
    /// the water mark if this shot hit water, and one point.
    /// </summary>
    void ProveriPreostale()
    {

        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {

                ostaje[i][j] = false;

            }
        }

        FloodFillSve();

        for (int i = 0; i < trenutniBrojRedova; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (!ostaje[i][j])
                {



                    if (matricaKonacna[i][j] != -1)
                    {
                        if (!pogodjenaVodena)
                            unistene[i][j] = true;
                        else
                            unisteneVodenom[i][j] = true;

                        bojaZaUnistenje[i][j] = matricaKonacna[i][j];
                        score++;
                    }
                }
            }
        }

        // Unlike the marking loop above, this pass covers all R rows.
        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (!ostaje[i][j])
                {
                    matricaKonacna[i][j] = -1;
                }
            }
        }

     



    }


    /// <summary>
    /// Seeds the flood at each ball in row 0 and marks what it reaches in ostaje; the caller clears
    /// ostaje beforehand.
    /// </summary>
    void FloodFillSve()
    {

        for (int i = 0; i < R; i++)
            for (int j = 0; j < C; j++)
            {

                visited[i][j] = false;
            }

        for (int j = 0; j < C; j++)
        {
            if (matricaKonacna[0][j] > -1)
            {
                ostaje[0][j] = true;
                PojedinacniFlood(0, j);
            }
        }
    }

    /// <summary>
    /// dx runs only over 0 and 1, so the flood follows neighbours in the same row and the row
    /// below, never the row above. Empty neighbours are marked visited but not entered.
    /// </summary>
    void PojedinacniFlood(int r, int c)
    {
        for (int dx = 0; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(r + dx, dy))
                    if (ok(r + dx, c + dy))
                    {
                        int r2 = r + dx, c2 = c + dy;

                        if (!visited[r2][c2])
                        {


                            visited[r2][c2] = true;
                            if (matricaKonacna[r2][c2] != -1)
                            {
                                ostaje[r2][c2] = true;
                                PojedinacniFlood(r2, c2);

                            }
                        }
                    }

    }



    /// <summary>
    /// Chooses which upward diagonal a fire ball burns. Columns 5 and 6 always burn up-left and
    /// column 0 up-right. Elsewhere the left line wins if it holds more unbroken balls; if not, the
    /// column decides: left below 3 on even rows or below 4 on odd rows, right from there on.
    /// Parity here is of x alone, without brojDodatnihRedova.
    /// </summary>
    void IspitajZaVatrenuLopticu(int x, int y)
    {
        pogodjenaVatrena = true;
        if (x % 2 == 0)
        {

            //pravljenje pravca UP DOLE levo od loptice

            int brLevih = BrojKugliLevo(x, y);
            int brDesnih = BrojKugliDesno(x, y);

            if (y == 6 || y == 5)
            {
                UnistiPoVertikaliLevo(x, y);
            }
            else if (y == 0)
            {
                UnistiPoVertikaliDesno(x, y);
            }
            else
            {
                if (brLevih > brDesnih)
                    UnistiPoVertikaliLevo(x, y);
                else
                {

                    if (y < 3)
                        UnistiPoVertikaliLevo(x, y);
                    else
                        UnistiPoVertikaliDesno(x, y);


                }
            }

        }
        else
        {
            int brLevih = BrojKugliLevo(x, y);
            int brDesnih = BrojKugliDesno(x, y);

            if (y == 6 || y == 5)
            {
                UnistiPoVertikaliLevo(x, y);
            }
            else if (y == 0)
            {
                UnistiPoVertikaliDesno(x, y);

            }
            else
            {
                if (brLevih > brDesnih)
                    UnistiPoVertikaliLevo(x, y);
                else
                {

                    if (y < 4)
                        UnistiPoVertikaliLevo(x, y);
                    else
                        UnistiPoVertikaliDesno(x, y);

                }
            }
        }
    }

    /// <summary>
    /// Counts the unbroken run of balls on the up-left diagonal above (x, y), stopping at the first
    /// empty cell. Moving up a row, the column shifts left only where i + brojDodatnihRedova is
    /// even, and stays at 0 at the wall. Example with brojDodatnihRedova = 0 from (4, 3): cells (3,
    /// 3), (2, 2), (1, 2), (0, 1).
    /// </summary>
    int BrojKugliLevo(int x, int y)
    {
        int startKolona = y;
        int brPomernih = 0;
        bool ok = true;
        for (int i = x - 1; i > -1; i--)
        {
            if (ok)
            {

                if ((i + brojDodatnihRedova) % 2 == 0)
                {
                    if (startKolona > 0)
                    {
                        startKolona--;
                    }
                }
                if (matricaKonacna[i][startKolona] != -1)
                {
                    brPomernih++;
                }
                else
                    ok = false;

            }
        }

        return brPomernih;
    }

    /// <summary>
    /// Mirror of BrojKugliLevo: the column shifts right where i + brojDodatnihRedova is odd and
    /// stays at 6 at the wall. From (4, 3) with brojDodatnihRedova = 0: (3, 4), (2, 4), (1, 5), (0,
    /// 5).
    /// </summary>
    int BrojKugliDesno(int x, int y)
    {
        int startKolona = y;
        int brPomernih = 0;
        bool ok = true;
        for (int i = x - 1; i > -1; i--)
        {
            if (ok)
            {

                if ((i + brojDodatnihRedova) % 2 == 1)
                {
                    startKolona++;
                    if (startKolona > 6)
                    {
                        startKolona = 6;
                    }
                }
                if (matricaKonacna[i][startKolona] != -1)
                {
                    brPomernih++;
                }
                else
                    ok = false;
            }
        }

        return brPomernih;
    }


    /// <summary>
    /// Burns the diagonal BrojKugliDesno walks, but does not stop at gaps: every ball up to row 0
    /// is cleared with a fire mark and one point, and its code is saved for the falling sprite. The
    /// start cell gets a fire mark as well.
    /// </summary>
    void UnistiPoVertikaliDesno(int x, int y)
    {
        unisteneVatrenom[x][y] = true;
        int startKolona = y;
        int brPomernih = 0;
        for (int i = x - 1; i > -1; i--)
        {

            if ((i + brojDodatnihRedova) % 2 == 1)
            {
                startKolona++;
                if (startKolona > 6)
                {
                    startKolona = 6;
                }
            }
            if (matricaKonacna[i][startKolona] != -1)
            {
                brPomernih++;
                bojaZaUnistenje[i][startKolona] = matricaKonacna[i][startKolona];
                unisteneVatrenom[i][startKolona] = true;
                matricaKonacna[i][startKolona] = -1;
                score++;


            }


        }
    }

    /// <summary>
    /// Left-hand counterpart of UnistiPoVertikaliDesno, walking the path of BrojKugliLevo.
    /// </summary>
    void UnistiPoVertikaliLevo(int x, int y)
    {
        unisteneVatrenom[x][y] = true;
        int startKolona = y;
        int brPomernih = 0;
        for (int i = x - 1; i > -1; i--)
        {
            if ((i + brojDodatnihRedova) % 2 == 0)
            {
                if (startKolona > 0)
                {
                    startKolona--;
                }
            }
            if (matricaKonacna[i][startKolona] != -1)
            {
                brPomernih++;
                bojaZaUnistenje[i][startKolona] = matricaKonacna[i][startKolona];
                unisteneVatrenom[i][startKolona] = true;
                matricaKonacna[i][startKolona] = -1;
                score++;
               

            }


        }
    }

    /// <summary>
    /// Checks the placed ball's neighbourhood, itself included, for water balls. Any water
    /// neighbour sets pogodjenaVodena, plays the water sound and gives 2 coins; otherwise the
    /// landing sound plays and the flag is cleared, so the flag always reflects the current shot.
    /// </summary>
    void IspitajPrveSusede(int x, int y)
    {
        int brVodenih = 0;
        int brMetalnih = 0;

        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(x + dx, dy))
                    if (ok(x + dx, y + dy))
                    {
                        int r2 = x + dx, c2 = y + dy;

                        if (matricaKonacna[r2][c2] == 104)
                            brVodenih++;
                        if (matricaKonacna[r2][c2] == 103)
                            brMetalnih++;
                    }



        if (brVodenih > 0)
        {
            Debug.Log("Pogodjena VODENA pustiZVUK");
            pustiZvuk.PustiZvuk(9);
            pogodjenaVodena = true;
            coins += 2;
            CoinsTXT.text = coins.ToString();
            

        }
        else
        {
            pustiZvuk.PustiZvuk(0);

            pogodjenaVodena = false;
        }
    }

    /// <summary>
    /// Bomb blast: empties every unvisited neighbour of the bomb at (x, y). Plain balls get a
    /// firework tinted by their colour and a point; rainbow, bomb, metal and water balls are marked
    /// without an effect. Each emptied cell keeps its old code in bojaZaUnistenje and is marked
    /// visited.
    /// </summary>
    void SkloniPrveSusede(int x, int y)
    {
        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(x + dx, dy))
                    if (ok(x + dx, y + dy))
                    {
                        int r2 = x + dx, c2 = y + dy;
                        if (!visited[r2][c2])
                        {
                            if (matricaKonacna[r2][c2] != -1 && matricaKonacna[r2][c2] != 101 && matricaKonacna[r2][c2] != 102 && matricaKonacna[r2][c2] != 103 && matricaKonacna[r2][c2] != 104)
                            {
                                unisteneBombom[r2][c2] = true;
                                efekatUnistenja = Instantiate(VatrometEffect);
                                efekatUnistenja.transform.position = new Vector3(celelopte1[r2].GetChild(c2).transform.position.x, celelopte1[r2].GetChild(c2).transform.position.y, -4);
                                efekatUnistenja.GetComponent<ParticleSystem>().startColor = Boja[matricaKonacna[r2][c2]];
                                score++;

                            }
                            else if (matricaKonacna[r2][c2] == 101 || matricaKonacna[r2][c2] == 102 || matricaKonacna[r2][c2] == 103 || matricaKonacna[r2][c2] == 104)
                            {
                                unisteneBombom[r2][c2] = true;

                            }
                            visited[r2][c2] = true;
                            bojaZaUnistenje[r2][c2] = matricaKonacna[r2][c2];
                            matricaKonacna[r2][c2] = -1;
                        }
                    }

    }


    //za Voden


    void UnistiCeoRed(int x, int y, int boja)
    {

        // Clears whole rows for a water hit. Each neighbour of (x, y) holding a water ball empties
        // its entire row: non-empty cells score a point and get a water mark, and all C cells,
        // empty ones too, have their old code saved and become -1.
        if (matricaKonacna[x][y] == -1)
        {
            for (int i = 0; i < R; i++)
                for (int j = 0; j < C; j++)
                {

                    visited[i][j] = false;
                }
        }

        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(x + dx, dy))
                    if (ok(x + dx, y + dy))
                    {
                        int r2 = x + dx, c2 = y + dy;

                        if (!visited[r2][c2])
                        {

                            visited[r2][c2] = true;
                            if (matricaKonacna[r2][c2] == 104)
                            {
                                for (int i = 0; i < C; i++)
                                {
                                    if (matricaKonacna[r2][i] != -1)
                                    {
                                        score++;
                                        unisteneVodenom[r2][i] = true;

                                    }



                                    bojaZaUnistenje[r2][i] = matricaKonacna[r2][i];
                                    matricaKonacna[r2][i] = -1;




                                }
                            }


                        }
                    }
    }



    /// <summary>
    /// Recursive search from (r, c), itself included, through cells of the given colour, rainbows
    /// (101) and bombs (102). With set false it only adds to count and sets imaBomba; with set true
    /// it also clears each cell after its neighbours have been searched, so values are still in
    /// place while the search spreads. A cleared bomb blasts its neighbours through
    /// SkloniPrveSusede. Callers reset visited between passes.
    /// </summary>
    public void DepthFirstSearch(int r, int c, int color, bool set)
    {
        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (dx == 0 || dy == 0 || ok2(r + dx, dy))
                    if (ok(r + dx, c + dy))
                    {
                        int r2 = r + dx, c2 = c + dy;
                        if ((matricaKonacna[r2][c2] == color) || matricaKonacna[r2][c2] == 101 || matricaKonacna[r2][c2] == 102)
                            if (!visited[r2][c2])
                            {
                                visited[r2][c2] = true;

                                // A bomb weighs 2 and flags the group, which changes how the set
                                // pass clears it.
                                if (matricaKonacna[r2][c2] == 102)
                                {
                                    count += 2;
                                    imaBomba = true;



                                }
                                else
                                    count++;

                                DepthFirstSearch(r2, c2, color, set);

                                if (set)
                                {

                                    if (matricaKonacna[r2][c2] == 102)
                                    {
                                        SkloniPrveSusede(r2, c2);

                                        unisteneBombom[r2][c2] = true;

                                        bojaZaUnistenje[r2][c2] = matricaKonacna[r2][c2];
                                        matricaKonacna[r2][c2] = -1;



                                    }
                                    else
                                    {
                                        // FX unistenja

                                        if (imaBomba)
                                        {
                                            // Once a bomb was counted, every cleared ball in the
                                            // group takes the bomb path in OsveziBoje and the
                                            // match sound is skipped.
                                            unisteneBombom[r2][c2] = true;
                                        }

                                        if (!imaBomba)
                                            pustiZvuk.PustiZvuk(6);

                                        efekatUnistenja = Instantiate(VatrometEffect);
                                        efekatUnistenja.transform.position = new Vector3(celelopte1[r2].GetChild(c2).transform.position.x, celelopte1[r2].GetChild(c2).transform.position.y, -4);
                                        efekatUnistenja.GetComponent<ParticleSystem>().startColor = Boja[color];

                                        // A rainbow in a bomb group keeps its own code and falls
                                        // as a rainbow; otherwise the cell falls in the matched
                                        // colour.
                                        if (matricaKonacna[r2][c2] == 101 && imaBomba)
                                        {
                                            bojaZaUnistenje[r2][c2] = 101;

                                        }
                                        else
                                        {
                                            bojaZaUnistenje[r2][c2] = color;
                                        }
                                        matricaKonacna[r2][c2] = -1;

                                    }

                                }



                            }
                    }

    }


    bool ok3(int r, int dc)
    {
        if ((r % 2 == 1) && dc == 1)
            return true;
        if ((r % 2 == 0) && dc == -1)
            return true;

        return false;
    }

    /// <summary>
    /// Tells whether a diagonal neighbour in row r at column offset dc exists. With an even
    /// brojDodatnihRedova, odd rows are reached at +1 and even rows at -1; an odd count swaps this.
    /// Callers pass the neighbour's row. Example with count 0: from (2, 3) the diagonals are (1, 4)
    /// and (3, 4); from (3, 3) they are (2, 2) and (4, 2).
    /// </summary>
    bool ok2(int r, int dc)
    {
        if ((r % 2 == 1) && dc == 1 && (brojDodatnihRedova % 2 == 0))
            return true;
        if ((r % 2 == 0) && dc == -1 && (brojDodatnihRedova % 2 == 0))
            return true;
        if ((r % 2 == 0) && dc == 1 && (brojDodatnihRedova % 2 == 1))
            return true;
        if ((r % 2 == 1) && dc == -1 && (brojDodatnihRedova % 2 == 1))
            return true;

        return false;
    }
    /// <summary>
    /// True when (r, c) lies on the R by C board.
    /// </summary>
    bool ok(int r, int c)
    {
        return (r >= 0) && (r < R) && (c >= 0) && (c < C);
    }

    /// <summary>
    /// During a descent moves the board 0.2 units per physics step toward targetPosition.y, so a
    /// 0.8 drop takes four steps; DodajUNiz turns it off after 0.15 s.
    /// </summary>
    void FixedUpdate()
    {
        if (spustaj)
        {

            float step = 0.2f;

            holderKugle.transform.position = Vector3.MoveTowards(holderKugle.transform.position, new Vector3(holderKugle.transform.position.x, targetPosition.y, holderKugle.transform.position.z), step);

        }


    }
    // Update is called once per frame
    void Update()
    {

        // Debug keys: P prints the board, S forces a descent, Q calls PromeniLopticu on the fired
        // ball.
        if (Input.GetKeyUp(KeyCode.P))
        {
            StampajMatricu();

        }

        if (Input.GetKeyUp(KeyCode.S))
        {
            StartCoroutine("SpustiRed1");
        }

        if (Input.GetKeyUp(KeyCode.Q))
        {

            novaLoptica.GetComponent<KuglaIspaljivanje>().PromeniLopticu();
        }





        // While aiming, the laser runs from the launcher at (0, -5.3) toward the pointer. Its
        // scale is distance / 10, capped at 1, times 1.242, and its texture tiling is 3.4 times
        // the distance so the pattern does not stretch.
        if (KreniLaser)
        {
            novaLoptica.transform.LookAt(Camera.main.ScreenToWorldPoint(m1), Vector3.forward);
            Top.transform.LookAt(Camera.main.ScreenToWorldPoint(m1), Vector3.forward);

            Vector3 origin = new Vector3(0, -5.3f, 0);
            Vector3 direction = m2 - origin;
            direction.Normalize();
            laser.SetActive(true);
            laser.transform.eulerAngles = new Vector3(0, 0, ugao);
            
            RaycastHit hit;
            if (Physics.Raycast(origin, direction, out hit))
            {
                if (hit.transform.name.Contains("CubeZid") || hit.transform.name.Contains("Kugla") || hit.transform.name.Contains("Gore"))
                {

                    RaycastHit reflectionHit;

                    float l = Vector3.Distance(origin, hit.point);
                    float temp = l / 10;
                    float dodatak = 1.242f;
                    if (temp > 1f)
                    {
                        temp = 1;

                    }
                    laser.transform.localScale = new Vector3(temp* dodatak, laser.transform.localScale.y, laser.transform.localScale.z);
                    laser.transform.GetChild(0).GetComponent<Renderer>().material.mainTextureScale = new Vector2(l * 2 * 1.7f, 1);

                    // A wall bounce mirrors only the x component.
                    Vector3 reflectionDir = new Vector3(-direction.x, direction.y, 0);
                    reflectionDir.Normalize();

                    // The bounced segment shows only for a side-wall hit closer than 9 units (temp
                    // below 0.9); ball and top hits hide it.
                    if (!hit.transform.name.Contains("CubeZid"))
                        laser2.SetActive(false);
                    else if(temp < 0.9)
                        laser2.SetActive(true);
                    else
                        laser2.SetActive(false);


                        // The bounced segment starts at the wall hit and points at the second hit,
                        // with a ±5 degree correction for right and left walls; it is 0.1 longer
                        // when it ends on another wall.
                        if (hit.transform.name.Contains("CubeZid") && Physics.Raycast(hit.point, reflectionDir, out reflectionHit))
                        {

                            float ofsetIzDjavola = 0;
                            float pomZaL = 0;
                            if (hit.transform.name.Contains("CubeZidDesno"))
                            {
                                ofsetIzDjavola = 5;
                            }
                            else if (hit.transform.name.Contains("CubeZidLevo"))
                            {
                                ofsetIzDjavola = -5;
                            }

                            laser2.transform.position = new Vector3(hit.point.x, hit.point.y, 0);

                            float angle = 90.0f - Mathf.Atan2((reflectionHit.point.x - hit.point.x), reflectionHit.point.y - hit.point.y) * Mathf.Rad2Deg;

                            laser2.transform.eulerAngles = new Vector3(0, 0, angle + ofsetIzDjavola);

                            float l2 = Vector3.Distance(hit.point, reflectionHit.point);
                            float temp2 = l2 / 10;
                            if (reflectionHit.transform.name.Contains("CubeZid"))
                            {
                                pomZaL = 0.1f;
                              
                            }
                            else
                            {
                                pomZaL = 0;
                              }


                            laser2.transform.localScale = new Vector3(temp2 + pomZaL, laser.transform.localScale.y, laser.transform.localScale.z);
                            laser2.transform.GetChild(0).GetComponent<Renderer>().material.mainTextureScale = new Vector2(l2 * 2 * 1.5f, 1);


                        }


                   

                    




                }
                else
                {
                    laser2.transform.localScale = new Vector3(0, laser.transform.localScale.y, laser.transform.localScale.z);
                    laser2.SetActive(false);
                }
            }





        }
        else
        {
            laser2.transform.localScale = new Vector3(0, laser.transform.localScale.y, laser.transform.localScale.z);
            laser2.SetActive(false);
            laser.SetActive(false);
        }


        // Aiming runs while the button is held, input is open and no pause, game over, water clear
        // or tutorial is active; presses on the pause or swap buttons are ignored by name.
        if (Input.GetMouseButton(0) && kliknuto && !kontrolerEkrana.Pauza && !kontrolerEkrana.KrajIgre && !unistavaVodenom && !kontrolerEkrana.aktivanTutorijal)
        {

            if (RaycastFunct(Input.mousePosition) != "PauzaDugme" && RaycastFunct(Input.mousePosition) != "ZamenaLoptice")
            {
                m1 = Input.mousePosition;
                m2 = Camera.main.ScreenToWorldPoint(new Vector3(m1.x, m1.y, 20));
                float udaljenostX = m2.x;
                float udaljenostY = m2.y;

                // Angle of the pointer seen from (0, -5.3), in degrees from the x axis. Example: a
                // pointer straight above gives 90; one at (5, -0.3) gives 90 - 45 = 45. Only
                // angles from 10 to 170 enable a shot.
                ugao = 90.0f - Mathf.Atan2(udaljenostX, udaljenostY + 5.3f) * Mathf.Rad2Deg;
                if (ugao < 10 || ugao > 170)
                {
                    KreniLaser = false;


                }
                else
                {
                    KreniLaser = true;
                }

               
            }
        }

        // On release a shot fires only if the last aim was valid; input stays closed until
        // NovaLoptica or SpustiRed1 opens it.
        if (Input.GetMouseButtonUp(0) && !kontrolerEkrana.Pauza && !kontrolerEkrana.KrajIgre && !unistavaVodenom && !kontrolerEkrana.aktivanTutorijal)
        {

            if (KreniLaser)
            {
                kliknuto = false;
                pustiZvuk.PustiZvuk(4);
                novaLoptica.GetComponent<KuglaIspaljivanje>().PodesiStranu(ugao);
            }
            laser.SetActive(false);
            laser2.SetActive(false);
            KreniLaser = false;

        }

    }






    /// <summary>
    /// Lowers the board once and checks for a full board. Input is closed during the wait, which is
    /// 1 s instead of 0.5 s while a water clear runs. ograniciSpustanjeJednom keeps a second start
    /// in the same shot from adding another row. After the descent the rows are recounted, and if
    /// all R are occupied the game ends 0.5 s later.
    /// </summary>
    IEnumerator SpustiRed1()
    {
        kliknuto = false;
        yield return new WaitForSeconds(.5f);

        if (unistavaVodenom)
        {
            yield return new WaitForSeconds(.5f);
        }


        if (trenutniBrojRedova != R && ograniciSpustanjeJednom)
        {
            ograniciSpustanjeJednom = false;
            SpustiRed();
        }
        kliknuto = true;
        yield return new WaitForSeconds(.2f);
        IspitajBrojRedova();
        yield return new WaitForSeconds(.05f);
        if (trenutniBrojRedova < R)
        {
        }
        else
        {
            yield return new WaitForSeconds(.5f);
            KrajIgre();
        }



    }


    /// <summary>
    /// Wobbles every ball 0.61 s after a shot; NovaLoptica starts it one shot before each scheduled
    /// descent.
    /// </summary>
    IEnumerator PredvidiSpustanje()
    {
        yield return new WaitForSeconds(.6f);

        StartCoroutine("EfekatSvihLoptica", .01f);

    }

    /// <summary>
    /// Counts the shot and lowers the board on a schedule that speeds up. Stage pomBroj 0 descends
    /// at a multiple of 7, later stages at multiples of 13, 18, 22, 25 and 27, each warned one shot
    /// earlier. Counting from the first shot this gives descents at shots 7, 13, 18, 22, 25 and 27,
    /// then on every even shot. Input reopens here when no descent starts.
    /// </summary>
    void NovaLoptica()
    {
        ograniciSpustanjeJednom = true;
        brojIspaljenihKugli++;
        if (pomBroj == 0)
        {
            if (brojIspaljenihKugli % 6== 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 7 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
            }
            else
                kliknuto = true;
        }
        else if (pomBroj == 1 )
        {
            if (brojIspaljenihKugli % 12 == 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 13 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
            }
            else
                kliknuto = true;
        }

        else if (pomBroj == 2 )
        {

            if (brojIspaljenihKugli % 17 == 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 18 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
            }
            else
                kliknuto = true;
        }
        else if (pomBroj == 3 )
        {
            if (brojIspaljenihKugli % 21 == 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 22 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
            }
            else
                kliknuto = true;
        }
        else if (pomBroj == 4 )
        {
            if (brojIspaljenihKugli % 24 == 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 25 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
            }
            else
                kliknuto = true;
        }
        else if (pomBroj == 5 )
        {
            if (brojIspaljenihKugli % 26 == 0)
            {
                StartCoroutine("PredvidiSpustanje");
            }
            if (brojIspaljenihKugli % 27 == 0)
            {
                StartCoroutine("SpustiRed1");
                pomBroj++;
                naSvakaDva = true;
            }
            else
                kliknuto = true;
        }
        // After the last stage pomBroj is 6, so no stage branch matches and only this
        // every-second-shot rule applies.
        if (naSvakaDva)
        {
            if (brojIspaljenihKugli % 2 == 0)
            
                StartCoroutine("SpustiRed1");
            
            else
                kliknuto = true;
        }

    }

    /// <summary>
    /// Counts rows holding at least one ball, wherever they lie, into trenutniBrojRedova. An empty
    /// board starts a descent so a new row appears.
    /// </summary>
    void IspitajBrojRedova()
    {
        trenutniBrojRedova = 0;
        for (int i = 0; i < R; i++)
        {
            int brojac = 0;
            for (int j = 0; j < C; j++)
            {
                if (matricaKonacna[i][j] != -1)
                {
                    brojac++;
                }

            }
            if (brojac > 0)
                trenutniBrojRedova++;
        }

        if(trenutniBrojRedova==0)
        {
            StartCoroutine("SpustiRed1");
        }
    }

    /// <summary>
    /// Builds the R row objects under holderKugle and fills the top three rows with random colours
    /// 0–4. Rows alternate x between .23 and -.23 and step down 0.79 each: y = .51 - i - yOffset,
    /// with yOffset falling 0.21 per row after row 0, so row 1 sits at -0.28.
    /// </summary>
    void PodesiRandomBojePocetak()
    {

        float xposz = 0;
        float yposz = .51f;
        float yOffset = 0;

        for (int i = 0; i < R; i++)
        {     
            if (i % 2 == 0)
            {
                xposz = .23f;
                yposz = .51f;
                if (i != 0)
                    yOffset -= 0.21f;
                
            }
            else
            {
                xposz = -.23f;
                yposz = .51f;
                yOffset -= 0.21f;
            }
            red = Instantiate(CeoRed);
            red.transform.parent = holderKugle.transform;
            red.transform.position = new Vector3(xposz, yposz - i - yOffset, 0);
            // Row 10 is named Red99 so that sorting names as text keeps it last: Red10 would sort
            // between Red1 and Red2. Setting i to 99 also ends the loop.
            if (i == 10)
            {
                i = 99;
            }
            red.gameObject.name = "Red" + i;

        }
        string prviDeo = "KuglaRed";
        string drugiDeo = "Kolona";

        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {
                // Ball names follow the pattern UdarioKuglu parses: KuglaRed, row, Kolona, column.
                holderKugle.transform.GetChild(i).GetChild(j).gameObject.name = prviDeo + i + drugiDeo + j;
            }

        }
        // At this point hierarchy order equals row order, so no sort is needed.
        for (int i = 0; i < holderKugle.transform.childCount; i++)
        {
            celelopte1[i] = holderKugle.transform.GetChild(i);

        }


        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < C; j++)
            {
                matricaKonacna[i][j] = Random.Range(0, 5);

            }
        }


        holderKugle.transform.position = new Vector3(holderKugle.transform.position.x, .5f, 0);

    }

    /// <summary>
    /// Starts a descent. Flipping the parity of brojDodatnihRedova changes which diagonal
    /// neighbours every row has, since each row moves one index down; nultiRed moves to the
    /// matching offset. The board glides 0.8 down in FixedUpdate while DodajUNiz rebuilds the rows.
    /// </summary>
    void SpustiRed()
    {
        pomBrojacRedova++;

        if (pomBrojacRedova > 10)
        {
            pomBrojacRedova = 10;
        }

        brojDodatnihRedova++;
        if (brojDodatnihRedova % 2 == 1)
        {
            nultiRed.transform.position = new Vector3(-.23f, 1.01f, 0);
        }
        else
        {
            nultiRed.transform.position = new Vector3(.23f, 1.01f, 0);
        }
        targetPosition = new Vector3(holderKugle.transform.position.x, holderKugle.transform.position.y - .8f, holderKugle.transform.position.z);

        spustaj = true;
        StartCoroutine("DodajUNiz");
    }



    /// <summary>
    /// Finishes a descent: stops the glide, destroys the bottom row object, adds a row object at
    /// the top, renames all rows and balls to their new indices, re-sorts celelopte1, shifts the
    /// board codes down one row and fills row 0 at random.
    /// </summary>
    IEnumerator DodajUNiz()
    {

        yield return new WaitForSeconds(.15f);
        spustaj = false;
        int zadnjiRed = holderKugle.transform.childCount;
        // celelopte1 is sorted by name, so its last entry is the bottom row, Red99. Destroy takes
        // effect at the end of the frame, and the short yield below lets childCount drop back
        // before renaming.
        Destroy(celelopte1[zadnjiRed - 1].gameObject);

        string prviDeo = "KuglaRed";
        string drugiDeo = "Kolona";
        int imereda = 0;
        red = Instantiate(CeoRed);
        red.transform.parent = holderKugle.transform;
        if (brojacZaOffset % 2 == 0)
        {
            red.transform.position = new Vector3(-.23f, 1.01f, 0);
        }
        else
        {
            red.transform.position = new Vector3(.23f, 1.01f, 0);
        }
        brojacZaOffset++;
        red.gameObject.name = "Red" + imereda;
        yield return new WaitForSeconds(.01f);

        //osvezi imena
        //ostali redovi u strani
        int brojReda = 0;
        // Added rows are appended after the older ones. The last pomBrojacRedova + 1 children are
        // added rows, newest last; older children move to row i + 1 + pomBrojacRedova. Example on
        // the second descent (pomBrojacRedova 1): children 0–8 become rows 2–10, child 9 becomes
        // row 1 and child 10 row 0.
        for (int i = 0; i < holderKugle.transform.childCount - pomBrojacRedova - 1; i++)
        {
            for (int j = 0; j < C; j++)
            {
                holderKugle.transform.GetChild(i).GetChild(j).gameObject.name = prviDeo + (i + 1 + pomBrojacRedova) + drugiDeo + j;
            }
            //kraj za promenu

            brojReda = i + 1 + pomBrojacRedova;
            if (brojReda == 10)
            {
                brojReda = 99;
            }
            holderKugle.transform.GetChild(i).gameObject.name = "Red" + brojReda;
        }
        int index = 0;
        // Walks the added rows from newest to oldest, so the newest becomes row 0. Ball names use
        // 10 for the bottom row while the row object gets Red99.
        for (int i = holderKugle.transform.childCount - 1; i >= holderKugle.transform.childCount - pomBrojacRedova - 1; i--)
        {
            for (int j = 0; j < C; j++)
            {
                holderKugle.transform.GetChild(i).GetChild(j).gameObject.name = prviDeo + index + drugiDeo + j;
            }
            //kraj za promenu
            if (index == 10)
            {
                index = 99;
            }
            holderKugle.transform.GetChild(i).gameObject.name = "Red" + index;
            index++;
        }



        yield return new WaitForSeconds(.01f);

        for (int i = 0; i < holderKugle.transform.childCount; i++)
        {
            celelopte1[i] = holderKugle.transform.GetChild(i);

        }

        // A text sort gives row order because row 10 is named Red99.
        celelopte1 = celelopte1.OrderBy(redKugli => redKugli.name).ToArray();


        // Board codes move down with the rows; the old bottom row is dropped.
        for (int i = R - 1; i > 0; i--)
        {
            for (int j = 0; j < C; j++)
            {
                matricaKonacna[i][j] = matricaKonacna[i - 1][j];
            }
        }



        for (int j = 0; j < C; j++)
        {

            matricaKonacna[0][j] = -1;

        }
        izaslaBomba = false;
        izaslaDuga = false;
        izaslaMetalna = false;
        izaslaVodena = false;


        /*
      101 - rainbow
      102 - bomba
      103 - metalna
      104 - voden
      105 - vatrena    
     */

        for (int j = 0; j < C; j++)
        {
            // Per column: draws 0–3 give a bomb, 4–7 a rainbow, 8–11 metal and 12–15 water (water
            // only with more than 6 rows occupied, else a plain colour), the rest a plain colour
            // 0–4. When a special type with an unseen tutorial appears its flag is set, and later
            // columns of this row cannot produce the other special types; a blocked draw falls to
            // the next branch its value also satisfies.
            int pom = Random.Range(0, 100);
            if (pom < 4 && !izaslaDuga && !izaslaMetalna && !izaslaVodena)
            {
                if (!PlayerPrefs.HasKey("tutBomba"))
                {
                    izaslaBomba = true;
                }
                matricaKonacna[0][j] = 102;
            }
            else if (pom < 8 && !izaslaBomba && !izaslaMetalna && !izaslaVodena)
            {
                if (!PlayerPrefs.HasKey("tutDuga"))
                {
                    izaslaDuga = true;
                }
                matricaKonacna[0][j] = 101;
            }
            else if (pom < 12 && !izaslaBomba && !izaslaDuga && !izaslaVodena)
            {
                if (!PlayerPrefs.HasKey("tutMetalna"))
                {
                    izaslaMetalna = true;
                }
                matricaKonacna[0][j] = 103;
            }
            else if (pom < 16 && !izaslaBomba && !izaslaDuga && !izaslaMetalna)
            {
                if (trenutniBrojRedova > 6)
                {
                    if (!PlayerPrefs.HasKey("tutVodena"))
                    {
                        izaslaVodena = true;
                    }
                    
                  matricaKonacna[0][j] = 104;
                  

                }
                else
                {
                    matricaKonacna[0][j] = Random.Range(0, 5);


                }

            }
            else
            {
                matricaKonacna[0][j] = Random.Range(0, 5);

            }
        }

        // Only row 0 is redrawn; the shifted rows keep their sprites on their moved objects. The
        // first time each special type appears outside an active tutorial, its panel opens and a
        // PlayerPrefs key records it as seen.
        for (int i = 0; i < 1; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (matricaKonacna[i][j] == -1)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(false);
                }
                else if (matricaKonacna[i][j] == 101)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = rainbow;

                    if (!PlayerPrefs.HasKey("tutDuga") && !kontrolerEkrana.aktivanTutorijal)
                    {
                        PlayerPrefs.SetString("tutDuga", "sadsa");
                        tutorijalDuga.SetActive(true);
                    }
                }
                else if (matricaKonacna[i][j] == 102)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = bomba;

                    if (!PlayerPrefs.HasKey("tutBomba") && !kontrolerEkrana.aktivanTutorijal)
                    {
                        PlayerPrefs.SetString("tutBomba", "sadsa");
                        tutorijalBomba.SetActive(true);
                    }
                }
                else if (matricaKonacna[i][j] == 103)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = metal;

                    if (!PlayerPrefs.HasKey("tutMetalna") && !kontrolerEkrana.aktivanTutorijal)
                    {
                        PlayerPrefs.SetString("tutMetalna", "sadsa");
                        tutorijalMetalna.SetActive(true);
                    }
                }
                else if (matricaKonacna[i][j] == 104)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = vodena;

                    if (!PlayerPrefs.HasKey("tutVodena") && !kontrolerEkrana.aktivanTutorijal)
                    {
                        PlayerPrefs.SetString("tutVodena", "sadsa");
                        tutorijalVodena.SetActive(true);
                    }
                }
                else if (matricaKonacna[i][j] == 105)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = vatrena;
                }
                else
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    if (matricaKonacna[i][j] == 0)
                    {

                        slika.sprite = plava;
                    }

                    else if (matricaKonacna[i][j] == 1)
                        slika.sprite = zelena;
                    else if (matricaKonacna[i][j] == 2)
                        slika.sprite = crvena;
                    else if (matricaKonacna[i][j] == 3)
                        slika.sprite = narandzasta;
                    else if (matricaKonacna[i][j] == 4)
                        slika.sprite = ljubicasta;

                }
            }

        }


        // Recount so a board that now has all R rows occupied is noticed.
        IspitajBrojRedova();

    }


    /// <summary>
    /// Syncs every ball object with the board and plays out a shot. An empty cell with a destroy
    /// mark spawns the effect for how it was cleared (water, else fire, else bomb, else plain),
    /// using bojaZaUnistenje for the sprite; occupied cells show the sprite of their code. Points
    /// gained since the last call then drive the big-clear effect, per-shot flags are reset, and a
    /// shot that scored nothing starts a delayed full-board check.
    /// </summary>
    void OsveziBoje()
    {
        
        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {

                if (matricaKonacna[i][j] == -1)
                {
                    if (unisteneVodenom[i][j])
                    {
                        // Once set, hiding of this and every later empty cell in the pass is
                        // handed to VodenomBombomUnisti, so the water drops can play first.
                        vodenaBomba = true;
                        if (!efekat)
                        {
                            efekat = true;

                            GameObject talas = Instantiate(lopticaVodenaPrefabTalas);
                            talas.transform.position = new Vector3(talas.transform.position.x, celelopte1[i].GetChild(j).transform.position.y, -5);
                        }
                        // The falling sound plays 1.5 s later, once for each water-cleared cell.
                        StartCoroutine("ZvukaKadaLopticaPadne", 1.5f);
                    }
                    else if (unisteneVatrenom[i][j])
                        Instantiate(lopticaVatrenaPrefab, new Vector3(celelopte1[i].GetChild(j).transform.position.x, celelopte1[i].GetChild(j).transform.position.y, 5), Quaternion.identity);
                    else if (unisteneBombom[i][j])
                    {

                        // Bomb clears pay one coin per shot however many balls fall.
                        if (dodajNovcicezaBombu)
                        {
                            dodajNovcicezaBombu = false;
                            coins += 1;
                            CoinsTXT.text = coins.ToString();

                        }
                        pustiZvuk.PustiZvuk(3);



                        lopticaPadaObicna = Instantiate(lopticaBombaPrefab);


                        lopticaPadaObicna.transform.position = new Vector3(celelopte1[i].GetChild(j).transform.position.x, celelopte1[i].GetChild(j).transform.position.y, 5);
                        SpriteRenderer slikaPadajuce = lopticaPadaObicna.GetComponent<SpriteRenderer>();
                        if (bojaZaUnistenje[i][j] == 0)
                        {

                            slikaPadajuce.sprite = plava;
                        }

                        else if (bojaZaUnistenje[i][j] == 1)
                            slikaPadajuce.sprite = zelena;
                        else if (bojaZaUnistenje[i][j] == 2)
                            slikaPadajuce.sprite = crvena;
                        else if (bojaZaUnistenje[i][j] == 3)
                            slikaPadajuce.sprite = narandzasta;
                        else if (bojaZaUnistenje[i][j] == 4)
                            slikaPadajuce.sprite = ljubicasta;
                        else if (bojaZaUnistenje[i][j] == 101)
                            slikaPadajuce.sprite = rainbow;
                        else if (bojaZaUnistenje[i][j] == 102)
                        {
                            efekatUnistenja = Instantiate(VatrometEffect);
                            efekatUnistenja.transform.position = new Vector3(celelopte1[i].GetChild(j).transform.position.x, celelopte1[i].GetChild(j).transform.position.y, -4);
                            efekatUnistenja.GetComponent<ParticleSystem>().startColor = new Color(255, 195, 0);
                            slikaPadajuce.sprite = bomba;
                        }
                        else if (bojaZaUnistenje[i][j] == 103)
                            slikaPadajuce.sprite = metal;
                        else if (bojaZaUnistenje[i][j] == 104)
                            slikaPadajuce.sprite = vodena;
                        else if (bojaZaUnistenje[i][j] == 105)
                            slikaPadajuce.sprite = vatrena;
                    }
                    else if (unistene[i][j])
                    {
                      
                        // A plain drop falls with the sprite of its saved code, and its sound
                        // follows 0.85 s later.
                        StartCoroutine("ZvukaKadaLopticaPadne", 0.85f);
                        lopticaPadaObicna = Instantiate(lopticaObicnaPrefab);
                        SpriteRenderer slikaPadajuce = lopticaPadaObicna.GetComponent<SpriteRenderer>();


                        if (bojaZaUnistenje[i][j] >= 0 && bojaZaUnistenje[i][j] < 5)

                        {
                            if (bojaZaUnistenje[i][j] == 0)
                            {

                                slikaPadajuce.sprite = plava;
                            }

                            else if (bojaZaUnistenje[i][j] == 1)
                                slikaPadajuce.sprite = zelena;
                            else if (bojaZaUnistenje[i][j] == 2)
                                slikaPadajuce.sprite = crvena;
                            else if (bojaZaUnistenje[i][j] == 3)
                                slikaPadajuce.sprite = narandzasta;
                            else if (bojaZaUnistenje[i][j] == 4)
                                slikaPadajuce.sprite = ljubicasta;
                        }
                       
                        else if (bojaZaUnistenje[i][j] == 103)
                            slikaPadajuce.sprite = metal;                        
                        else if (bojaZaUnistenje[i][j] == 104)
                            slikaPadajuce.sprite = vodena;
                        else if (bojaZaUnistenje[i][j] == 105)
                            slikaPadajuce.sprite = vatrena;



                        lopticaPadaObicna.transform.position = new Vector3(celelopte1[i].GetChild(j).transform.position.x, celelopte1[i].GetChild(j).transform.position.y, 5);

                    }
                    if(!vodenaBomba)
                    celelopte1[i].GetChild(j).gameObject.SetActive(false);
                    else
                    {
                        StartCoroutine("VodenomBombomUnisti");
                    }
                }
                else if (matricaKonacna[i][j] == 101)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = rainbow;
                }
                else if (matricaKonacna[i][j] == 102)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = bomba;
                }
                else if (matricaKonacna[i][j] == 103)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = metal;
                }
                else if (matricaKonacna[i][j] == 104)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = vodena;
                }

                else if (matricaKonacna[i][j] == 105)
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    slika.sprite = vatrena;
                }
                else
                {
                    celelopte1[i].GetChild(j).gameObject.SetActive(true);
                    SpriteRenderer slika = celelopte1[i].GetChild(j).GetComponent<SpriteRenderer>();
                    if (matricaKonacna[i][j] == 0)
                    {

                        slika.sprite = plava;
                    }

                    else if (matricaKonacna[i][j] == 1)
                        slika.sprite = zelena;
                    else if (matricaKonacna[i][j] == 2)
                        slika.sprite = crvena;
                    else if (matricaKonacna[i][j] == 3)
                        slika.sprite = narandzasta;
                    else if (matricaKonacna[i][j] == 4)
                        slika.sprite = ljubicasta;

                }

            }
        }
        // Points of this shot are the change since stariScore; more than 15 wobbles the whole
        // board after 1 s. Example: clearing 20 balls gives 20 > 15.
        int poeniPogotka = score - stariScore;
        if (poeniPogotka > 3)
            Dodaj_novcic();


        if (poeniPogotka > 15)
        {
            StartCoroutine("EfekatSvihLoptica", 1);
        }



        ScoreTXT.text = score.ToString();
        stariScore = score;
        IspitajBrojRedova();

        // Per-shot flags are reset only here, after the effects above have read them.
        pogodjenaVatrena = false;
        imaBomba = false;
        dodajNovcicezaBombu = true;

        // A shot that scored nothing checks 0.5 s later whether all R rows are occupied.
        if (poeniPogotka == 0)
            StartCoroutine("ProveriKrajIgre");


        
    }
     
    /// <summary>
    /// Score at the end of the previous OsveziBoje.
    /// </summary>
    int stariScore = 0; //zbog novcica


    void Dodaj_novcic()
    {
    }

    /// <summary>
    /// True while water-cleared balls wait to vanish; it blocks aiming and makes SpustiRed1 wait
    /// longer.
    /// </summary>
    bool unistavaVodenom = false;

    /// <summary>
    /// Plays the falling sound after time seconds.
    /// </summary>
    IEnumerator ZvukaKadaLopticaPadne(float time)
    {
        yield return new WaitForSeconds(time);
        pustiZvuk.PustiZvuk(2);
    }


    /// <summary>
    /// After 0.65 s hides each empty cell with a water mark, first spawning a drop there if efekat
    /// is still set, then clears the water flags and reopens aiming. One OsveziBoje pass can start
    /// it several times; the first run to finish clears efekat, so later runs only hide.
    /// </summary>
    IEnumerator VodenomBombomUnisti()
    {
       unistavaVodenom = true;
        yield return new WaitForSeconds(.65f);
        for (int i = 0; i < R; i++)
        {
            for (int j = 0; j < C; j++)
            {
                if (matricaKonacna[i][j] == -1 && unisteneVodenom[i][j])
                {
                    if (efekat)
                    {

                        lopticaPadaObicna = Instantiate(lopticaVodenaPrefab);
                        lopticaPadaObicna.transform.position = new Vector3(celelopte1[i].GetChild(j).transform.position.x, celelopte1[i].GetChild(j).transform.position.y, 5);
                    }
                    celelopte1[i].GetChild(j).gameObject.SetActive(false);

                }
            }

        }
        vodenaBomba = false;
        efekat = false;

        unistavaVodenom = false;
    }

    IEnumerator ProveriKrajIgre()
    {
        yield return new WaitForSeconds(.5f);
        
        if (trenutniBrojRedova == R)
        {
            KrajIgre();
        }


    }

    

    /// <summary>
    /// Closes the game once: hides the tutorials, plays the game-over sound, stores a new best
    /// score and the last score in PlayerPrefs, passes the best score to
    /// Komunikacija.Sistem.ScoreZaBubble, shows end screen 0 with this game's coins and adds those
    /// coins to the saved total.
    /// </summary>
    void KrajIgre()
    {
        // Once: a descent and the end check can both end the same game.
        if (kontrolerEkrana.KrajIgre) return;
        Debug.Log(" **** Kraj Igre *****");
        tutorijalBomba.SetActive(false);
        tutorijalDuga.SetActive(false);
        tutorijalMetalna.SetActive(false);
        tutorijalVodena.SetActive(false);
        tutorijalVatrena.SetActive(false);
        pustiZvuk.PustiZvuk(1);
        int bStore = PlayerPrefs.GetInt("BestScore");
        if (score > bStore)
        {
            PlayerPrefs.SetInt("BestScore", score);
            bStore = score;
        }


            Komunikacija.Sistem.ScoreZaBubble(bStore);

        PlayerPrefs.SetInt("LastScore", score);


        kontrolaEkrana.UpaliEkran(0);

        OsvojeniNovciciTXT.text = coins.ToString();

       


        int brojKoina = PlayerPrefs.GetInt("dodati_novcici_");

        PlayerPrefs.SetInt("dodati_novcici_", coins + brojKoina);

    }

    /// <summary>
    /// Debug dump: prints each cell as its own console line, with a newline line before each row.
    /// </summary>
    void StampajMatricu()
    {
        for (int i = 0; i < R; i++)
        {

            print("\n");
            for (int j = 0; j < C; j++)
            {
                print(matricaKonacna[i][j]);
            }

        }
    }



    /// <summary>
    /// Returns the name of the first collider under the screen point within 30 units, or an empty
    /// string if none; Update uses it to ignore presses on the pause and swap buttons.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit raycastHit;
        //The Unity method for firing the raycast:
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out raycastHit, 30f))
        {
            return raycastHit.transform.name;
        }

        return string.Empty;
    }




}
