/*
 * Shows the level-up preview. When enabled it hides the other scene objects and bubbles, registers
 * full-screen id 0 and parks the shared character small near the top. It then returns old preview
 * sprites to their pools and fills three slots with the clothing that unlocks at the next level,
 * or food where no clothing fills a slot. Pressing one of the three buttons gives it a pressed
 * look; releasing on it wakes the character and opens dress-up, customization or the food shop for
 * that slot. Every exit deactivates the object, and OnDisable restores the character, the hidden
 * objects and the sleep particles.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level_progress_Ekran : MonoBehaviour {
    public Transform Dugme_1;
    public Transform Dugme_2;
    public Transform Dugme_3;

    public Transform[] parenti_za_slicice;
    public Dress_Up_Glavna Dress_skripta;
    public Prodavnica_Hrane_I_Pica Prodavnica_Hrane_skripta;

    public Transform Top_interfejs;
    public GameObject ostalo;
    public GameObject Bottom_Interfejs_Kuhinja;
    /// <summary>
    /// Parallel arrays with one entry per preview slot: the category index and element index of the
    /// clothing shown there. -1 marks a slot with no clothing, which falls back to food.
    /// </summary>
    private int[] kategorija_koja_se_otkljucava = {-1,-1,-1};
    private int[] element_koji_se_otkljucava = {-1,-1,-1};

    /// <summary>
    /// Shared character taken from TopInterfejs in OnEnable; it is null until the screen is first
    /// enabled.
    /// </summary>
    private Transform karakter;

    public GameObject partikli_spavanje;

    public GameObject Leveli_Glavna_Skripta;
    public GameObject[] aktivni_dugmici;

    public GameObject Ruka;

    public Transform Polje_exit;
    private Transform temp_transform; //ovo koristim kao temporary promenljivu, kad kliknem dole i tu da sacuvam
    private Transform transform_koji_se_animira;
    private bool pustena_animacija_dugmeta;

    public Transform Speech_Bubbles;
    public Transform Thought_Bubbles;

   /// <summary>
   /// Runs before each button's navigation so that OnDisable, triggered by Close, sees the
   /// character awake and does not turn the sleep particles back on.
   /// </summary>
   private void ProbudiKaraktera() {
       EnergyKontroler.spavaTrenutno = false;
       partikli_spavanje.SetActive(false);
       Zvuci.mZvuci.Zaustavi_Zvuk_27();
   }

   private void Vrati_Karakter_U_Predjasnje_Stanje()
   {
       // Skipped when OnDisable runs before OnEnable has ever captured the character.
       if (karakter != null) {
           karakter.localPosition = new Vector3(0, 0, 0);
           karakter.localScale = new Vector3(1, 1, 1);
           karakter.GetChild(0).GetComponent<Animator>().enabled = true;
           karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
       }
   }

   private void OnDisable()
   {
       Top_interfejs.GetComponent<TopInterfejs>().VratiZvukPospanBolestan();

       if (ostalo != null)
           ostalo.SetActive(true);   //svakako zatvaramo ovaj ekran

       Vrati_Karakter_U_Predjasnje_Stanje();

       if (EnergyKontroler.spavaTrenutno == true)
           partikli_spavanje.SetActive(true); // gasi se u ovom ekranu ako je missing, pa da se upali
    }

    /// <summary>
    /// Gives the Animator half a second to move to IndeksAnim 0 before freezing it. If the screen
    /// closes sooner, Unity stops the coroutine with the object, and
    /// Vrati_Karakter_U_Predjasnje_Stanje re-enables the Animator anyway.
    /// </summary>
    System.Collections.IEnumerator Cekaj_Pa_Onemoguci_Animator() {
        yield return new WaitForSeconds(0.5f);
        karakter.GetChild(0).GetComponent<Animator>().enabled = false;
    }

    private void OnEnable(){
        Zvuci.mZvuci.MutirajZvukeBolestanPospanGladanSpava();
        this.Deaktiviraj_Speech_i_Thought_Bubbles();

        // Particles are hidden only while sleeping, matching the re-show in OnDisable.
        if (EnergyKontroler.spavaTrenutno == true)
            partikli_spavanje.SetActive(false);

        ostalo.SetActive(false);

        Top_interfejs.GetComponent<TopInterfejs>().Aktiviran_Full_Screen_Ekran(0);
     
        // 3.2 is the fallback height, used when the parent scale matches none of the values below.
        Vector3 pozicija_karaktera = new Vector3(0,3.2f,0);
        Vector3 skala_karaktera = new Vector3(0.6f, 0.6f, 1);
        karakter = Top_interfejs.GetComponent<TopInterfejs>().Karakter.transform;

        karakter.GetChild(0).GetComponent<Animator>().SetInteger("IndeksAnim", 0);
        StartCoroutine(Cekaj_Pa_Onemoguci_Animator());
        karakter.GetChild(0).transform.localScale = new Vector3(1, 1, 1);

        // These are exact float comparisons. Parent x scales from 0.8 to 1.2 in 0.05 steps map to
        // heights 2.55 down to 1.75, each step up lowering the character by 0.1. A scale of 1
        // gives y 2.15, while a scale such as 1.03 keeps 3.2.
        if (karakter.parent.localScale.x == 1.2f) { pozicija_karaktera.y = 1.75f; }
        else if(karakter.parent.localScale.x == 1.15f){ pozicija_karaktera.y = 1.85f; }
        else if(karakter.parent.localScale.x == 1.1f){ pozicija_karaktera.y = 1.95f; }
        else if(karakter.parent.localScale.x == 1.05f){ pozicija_karaktera.y = 2.05f; }
        else if(karakter.parent.localScale.x == 1f){ pozicija_karaktera.y = 2.15f; }
        else if(karakter.parent.localScale.x == 0.95f){ pozicija_karaktera.y = 2.25f; }
        else if(karakter.parent.localScale.x == 0.9f){ pozicija_karaktera.y = 2.35f; }
        else if(karakter.parent.localScale.x == 0.85f){ pozicija_karaktera.y = 2.45f; }
        else if(karakter.parent.localScale.x == 0.8f){ pozicija_karaktera.y = 2.55f; }

        karakter.localPosition = pozicija_karaktera;
        karakter.localScale = skala_karaktera;

        if(karakter.gameObject.activeInHierarchy == false){
            karakter.gameObject.SetActive(true);
        }

        // Empties every slot before refilling. Scale and position are reset here and overwritten
        // later for slots that get clothing.
        for (int i = 0; i < parenti_za_slicice.Length; i++) {
            if(parenti_za_slicice[i].childCount > 0){
                // Walks children from the last index down, so indices stay valid if returning a
                // child to its pool detaches it from the slot.
                for(int j = parenti_za_slicice[i].childCount - 1; j > -1 ; j--){
                    parenti_za_slicice[i].localScale = new Vector3(1,1,1);
                    parenti_za_slicice[i].localPosition = new Vector3(0,0,0);

                    parenti_za_slicice[i].GetChild(j).GetComponent<PoolKapUMoru>().VracajSeUBazenFja();
                }
            }
        }

        // Resets each button to the released look: child(1).child(0) off, children 1 and 2 on.
        // Klik_na_dole_na_dugme flips children 0 and 1 for the pressed look.
        Dugme_1.GetChild(1).GetChild(0).gameObject.SetActive(false);
        Dugme_1.GetChild(1).GetChild(1).gameObject.SetActive(true);
        Dugme_1.GetChild(1).GetChild(2).gameObject.SetActive(true);

        Dugme_2.GetChild(1).GetChild(0).gameObject.SetActive(false);
        Dugme_2.GetChild(1).GetChild(1).gameObject.SetActive(true);
        Dugme_2.GetChild(1).GetChild(2).gameObject.SetActive(true);

        Dugme_3.GetChild(1).GetChild(0).gameObject.SetActive(false);
        Dugme_3.GetChild(1).GetChild(1).gameObject.SetActive(true);
        Dugme_3.GetChild(1).GetChild(2).gameObject.SetActive(true);

        // Slots left empty this time must not keep the previous showing's item.
        kategorija_koja_se_otkljucava = new int[] { -1, -1, -1 };
        // The target is the level being reached: with trenutni_nivo 4, the screen shows items
        // whose unlock level is 5.
        int sledeci_nivo = Leveli_Glavna.trenutni_nivo + 1;
        int brojac = 0;
       
        // Only categories without subcategories and with at least one element are scanned, in
        // index order.
        for(int i = 0; i < Dress_skripta.niz_kategorija.Length;i++){
            if(Dress_skripta.niz_kategorija[i].ima_subkategorije == false && Dress_skripta.niz_kategorija[i].niz_elemenata.Length > 0)
            {
                for(int j = 0; j < Dress_skripta.niz_kategorija[i].niz_elemenata.Length;j++){

                    // The break below stops at the first matching element, so each category fills
                    // at most one slot.
                    if(Dress_skripta.niz_kategorija[i].niz_elemenata[j].na_kom_nivou_se_otkljucava == sledeci_nivo){
                        
                        // When category 318 would fill the second slot it is passed over, and the
                        // break still moves on to the next category.
                        if(brojac == 1 && i == 318) // ovo ovde je hack za pokazivanje kosa na ekranu kad se prelazi level
                        {

                        }else
                        {
                            kategorija_koja_se_otkljucava[brojac] = i; element_koji_se_otkljucava[brojac] = j; brojac++;
                        }

                        break;
                    }
                }
            }

            // Checked after each category, and each category adds at most one item, so brojac
            // reaches 3 at most and never indexes past the three-slot arrays. For example, matches
            // in categories 5, 12, 40 and 77 fill slots 0 to 2, and the scan stops after 40.
            if(brojac > 2){ brojac = 0; break; }
        }

        // Set once a food item is placed, which ends that slot's search through the food
        // categories.
        bool postavljena_hrana = false;
       
        for (int i = 0; i < parenti_za_slicice.Length; i++) {
            if(kategorija_koja_se_otkljucava[i] != -1){
                // An element may be built from several sprites; one pooled object is placed per
                // sprite.
                for (int j = 0; j < Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element.Length;j++ ) {
                    // GetChild(j) below relies on this call making the new object child j of the
                    // slot, which the emptying step above sets up.
                    Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.Aktiviraj_i_Parentuj(parenti_za_slicice[i].transform.position, parenti_za_slicice[i]);

                    if (Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].podesavanje_boje == true) {
                        parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>().color = Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].boja_za_sprajt;
                    }

                    // Moves the sprite and its child renderers to the Interfejs sorting layer, so
                    // the preview draws in the interface's sorting order.
                    if (parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>() != null)
                    {
                        parenti_za_slicice[i].GetChild(j).GetComponent<SpriteRenderer>().sortingLayerName = "Interfejs";

                        for (int k = 0; k < parenti_za_slicice[i].GetChild(j).childCount; k++) {
                            if (parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>() != null) {
                                parenti_za_slicice[i].GetChild(j).GetChild(k).GetComponent<SpriteRenderer>().sortingLayerName = "Interfejs";
                            }
                        }
                    }

                    // Copies the pool prefab's local position, so each sprite sits relative to the
                    // slot as it does in the prefab.
                    parenti_za_slicice[i].GetChild(j).localPosition = new Vector3(Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.x, Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.y, Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].slicice_za_element[j].bazen_iz_koga_se_vade_slicice.prefab_objekta.transform.localPosition.z);

                }

                // The element's own scale and position for the slot replace the reset values from
                // the emptying step.
                parenti_za_slicice[i].localScale = Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].lok_skala_parenta;
                parenti_za_slicice[i].localPosition = Dress_skripta.niz_kategorija[kategorija_koja_se_otkljucava[i]].niz_elemenata[element_koji_se_otkljucava[i]].lok_pozicija_parenta;

            }else{
                // No clothing in this slot: show the first food item, searched in category then
                // item order, whose unlock level matches. Each empty slot searches from the start.
                postavljena_hrana = false;
                for(int j = 0; j < Prodavnica_Hrane_skripta.kategorije_.Length;j++ ) { 
                    for (int k = 0; k < Prodavnica_Hrane_skripta.kategorije_[j].itemi.Length; k++) {
                        if (Prodavnica_Hrane_skripta.kategorije_[j].itemi[k].nivo_na_kome_se_otkljucava == sledeci_nivo) {
                            // Placed 0.3 units below the slot centre. GetChild(0) then assumes it
                            // is the slot's only child.
                            Prodavnica_Hrane_skripta.kategorije_[j].itemi[k].bazen_iz_koga_se_vade_slicice.Aktiviraj_i_Parentuj(new Vector3(parenti_za_slicice[i].transform.position.x , parenti_za_slicice[i].transform.position.y - 0.3f , parenti_za_slicice[i].transform.position.z),parenti_za_slicice[i]);
                            parenti_za_slicice[i].GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = "Interfejs";
                            postavljena_hrana = true;
                            break;
                        }
                    }

                    if (postavljena_hrana == true)
                        break;
                }
            }
        }

        // Ruka starts hidden each time the screen opens; Aktiviraj_Ruku is the public way to show
        // it.
        Ruka.SetActive(false);

        this.Aktiviraj_dugme();
        // SendMessage reaches Update_uj_tekstove_za_velicinu by name on Leveli_Glavna_Skripta. The
        // game then auto-saves once the screen is built.
        Leveli_Glavna_Skripta.SendMessage("Update_uj_tekstove_za_velicinu");
        Komunikacija.Sistem.AutoSaveKomunikacija();
    }

    /// <summary>
    /// Leaves only the first of aktivni_dugmici active. The array must hold at least one entry, or
    /// index 0 throws.
    /// </summary>
    private void Aktiviraj_dugme(){
        for (int i = 0; i < aktivni_dugmici.Length; i++) {
            aktivni_dugmici[i].SetActive(false);
        }

        aktivni_dugmici[0].SetActive(true);
    }

    public void Aktiviraj_Ruku()
    {
        Ruka.SetActive(true);
    }

    /// <summary>
    /// Hides Ruka five seconds after the coroutine is started.
    /// </summary>
    System.Collections.IEnumerator Iskljuci_Ruku()
    {
        yield return new WaitForSeconds(5f);
        Ruka.SetActive(false);
    }

    /// <summary>
    /// Routes by slot content. Clothing with a category below 290, e.g. 120, stores the category in
    /// PlayerPrefs and opens dress-up in room 3. A category of 290 or above, e.g. 300, opens
    /// customization in room 0. An empty slot selects room 1 and asks Bottom_Interfejs_Kuhinja to
    /// open the food shop. Close then deactivates the screen.
    /// </summary>
    private void Kliknuto_Dugme_1(){
        if(kategorija_koja_se_otkljucava[0] != -1) {
            if (kategorija_koja_se_otkljucava[0] < 290) //pre kosa, da znam koji ima sta, da ne bi lomio ispise
            {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);
                // The key is written before Dress_Up is called, so it already holds this category
                // at that point.
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[0]);
                Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();
            }
            else {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[0]);
                Top_interfejs.GetComponent<TopInterfejs>().Customizacija();
            }
        }else{
            Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
            Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
        }
        Close();
    }

    /// <summary>
    /// Same routing as Kliknuto_Dugme_1, for slot 1.
    /// </summary>
    private void Kliknuto_Dugme_2(){
        if(kategorija_koja_se_otkljucava[1] != -1){
            if (kategorija_koja_se_otkljucava[1] < 290) //pre kosa, da znam koji ima sta, da ne bi lomio ispise
            {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[1]);
                Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();
            }
            else {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[1]);
                Top_interfejs.GetComponent<TopInterfejs>().Customizacija();
            }
        }else{
            Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
            Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
        }
        Close();
    }

    /// <summary>
    /// Same routing, for slot 2.
    /// </summary>
    private void Kliknuto_Dugme_3(){
        if(kategorija_koja_se_otkljucava[2] != -1){
            if (kategorija_koja_se_otkljucava[2] < 290) //pre kosa, da znam koji ima sta, da ne bi lomio ispise
            {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(3);
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[2]);
                Top_interfejs.GetComponent<TopInterfejs>().Dress_Up();
            }
            else {
                Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(0);
                PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", kategorija_koja_se_otkljucava[2]);
                Top_interfejs.GetComponent<TopInterfejs>().Customizacija();
            }
        }else{
            Top_interfejs.GetComponent<TopInterfejs>().Aktiviraj_Sobu___(1);
            Bottom_Interfejs_Kuhinja.SendMessage("Otvori_Prodavnicu");
        }
        Close();
    }

    private void Start () {
	
	}

    /// <summary>
    /// Marks the button as pressed and swaps it to the pressed look; the release branch of Update
    /// undoes this.
    /// </summary>
    private void Klik_na_dole_na_dugme(Transform dugme)
    {
        pustena_animacija_dugmeta = true;
        transform_koji_se_animira = dugme;
        transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(true);
        transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(false);
        transform_koji_se_animira.GetChild(1).GetChild(2).gameObject.SetActive(true);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            temp_transform = null;
            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;

            if (Physics.Raycast(_ray, out _hit))
            {
                // The exit field only records the press and gets no pressed look.
                if (_hit.transform == Polje_exit)
                {
                    temp_transform = Polje_exit;
                }

                if (_hit.transform == Dugme_1)
                {
                    Klik_na_dole_na_dugme(Dugme_1);
                    temp_transform = Dugme_1;
                }
                if (_hit.transform == Dugme_2) 
                {
                    Klik_na_dole_na_dugme(Dugme_2);
                    temp_transform = Dugme_2;
                }
                if (_hit.transform == Dugme_3)
                {
                    Klik_na_dole_na_dugme(Dugme_3);
                    temp_transform = Dugme_3;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // The released look comes back on any release, even one that lands off the button.
            if (pustena_animacija_dugmeta == true)
            {
                transform_koji_se_animira.GetChild(1).GetChild(0).gameObject.SetActive(false);
                transform_koji_se_animira.GetChild(1).GetChild(1).gameObject.SetActive(true);
                transform_koji_se_animira.GetChild(1).GetChild(2).gameObject.SetActive(true);
                pustena_animacija_dugmeta = false;
            }

            Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit _hit;

            if (Physics.Raycast(_ray, out _hit) && _hit.transform == temp_transform)
            {
                if (_hit.transform == Polje_exit) { Zvuci.mZvuci.Pusti_Zvuk_8_(); Close_this_ekran(); }
                // Each button wakes the character before routing, so leaving through a button ends
                // sleep while leaving through exit does not.
                if (_hit.transform == Dugme_1) { Zvuci.mZvuci.Pusti_Zvuk_8_(); ProbudiKaraktera(); Kliknuto_Dugme_1(); }
                if (_hit.transform == Dugme_2) { Zvuci.mZvuci.Pusti_Zvuk_8_(); ProbudiKaraktera(); Kliknuto_Dugme_2(); }
                if (_hit.transform == Dugme_3) { Zvuci.mZvuci.Pusti_Zvuk_8_(); ProbudiKaraktera(); Kliknuto_Dugme_3(); }
            }
        }
    }

    private void Close_Escape(){
        this.Close_this_ekran();
    }

    /// <summary>
    /// Releases the full-screen id 0 taken in OnEnable, then deactivates, which runs OnDisable.
    /// </summary>
    private void Close_this_ekran() {
        Top_interfejs.GetComponent<TopInterfejs>().Deaktiviran_Full_Screen_Ekran(0);
        Close();
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Called from OnEnable, so no speech or thought bubble shows over the preview.
    /// </summary>
    private void Deaktiviraj_Speech_i_Thought_Bubbles()
    {
        Speech_Bubbles.GetComponent<Talk_bubbles>().Deaktiviraj_Sve();
        Thought_Bubbles.GetComponent<Think_bubbles>().Deaktiviraj_sve();
    }
}
