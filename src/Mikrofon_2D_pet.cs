/*
 * Records from the first microphone while this object is enabled, then replays the take at pitch
 * 1.3 and sets the Animator float JacinaZvuka from the spectrum of what is heard. OnEnable starts
 * recording and notes the start time. ZaustaviIPusti stops recording, replays the clip and starts
 * PustiZvuk. PustiZvuk waits out the playback, resets the character and the flags, calls
 * Zavrsio_Pricu on the parent through SendMessage, and disables this object, whose OnDisable stops
 * the microphone. The parent's tap handler reads startovan_mikrofon and pusta_zvuk to tell
 * recording from playback.
 */
using UnityEngine;
using System.Collections;

public class Mikrofon_2D_pet : MonoBehaviour {
    public Transform Karakter;
    private float[] samples = new float[1024];
    private float[] curValues = new float[8];
    public string selectedDevice = "";
    float pom;
    float jacinaZvuka;
    float rms,db;
    int count = 0;
    float vremePaljenja, duzinaZvuka;
    public bool slushaj = false;
    int minFreq, maxFreq;
    public bool startovan_mikrofon;
    public bool pusta_zvuk; //centralno mesto za proveru da li se pusta zvuk

    void GetMicCaps()
    {
        // Gets the frequency of the device
        Microphone.GetDeviceCaps(selectedDevice, out minFreq, out maxFreq);//Gets the maximum and minimum frequency of the device
        // Unity reports 0 for both values when the device accepts any rate, so 44100 Hz is used in
        // that case.
        if ((minFreq + maxFreq) == 0)//These 2 lines of code are mainly for windows computers
            maxFreq = 44100;
    }


    public void StartMicrophone()
    {
        GetComponent<AudioSource>().clip = Microphone.Start(selectedDevice, true, 10, maxFreq);// Starts recording
        // Spins on the main thread until the device has written its first samples, so playback
        // starts on recorded data.
        while (!(Microphone.GetPosition(selectedDevice) > 0)) { } // Delay created intentionally to record mic first
        startovan_mikrofon = true;
        GetComponent<AudioSource>().Play(); // Playes the audiosource!
    }


    public void StopMicrophone()
    {
        GetComponent<AudioSource>().Stop();//Stops the audiosource
        Microphone.End(selectedDevice);//Stops the recording of the device
    }



    public void ZaustaviIPusti()
    {
        pusta_zvuk = true;
        StopMicrophone();
        // The take length is counted from OnEnable, and playback at pitch 1.3 is faster, so a 6.5
        // s take plays for 5 s.
        duzinaZvuka = Time.time - vremePaljenja;
        GetComponent<AudioSource>().pitch = 1.3f;
        GetComponent<AudioSource>().Play();
        StartCoroutine("PustiZvuk", duzinaZvuka / GetComponent<AudioSource>().pitch);
    }


    IEnumerator PustiZvuk(float vreme)
    {
        slushaj = true;
        GetComponent<AudioSource>().mute = false;
        Karakter.GetChild(0).GetComponent<Animator>().SetInteger("IndeksAnim", 12);
        yield return new WaitForSeconds(vreme);
        if (Karakter.gameObject.activeInHierarchy)
        {
            Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
        }
        slushaj = false;
        pusta_zvuk = false;
        transform.parent.gameObject.SendMessage("Zavrsio_Pricu");
        gameObject.SetActive(false);
    }
    void OnEnable ()
    {
        StopCoroutine("PustiZvuk");
        startovan_mikrofon = false;
        pusta_zvuk = false;
        slushaj = false;
        GetComponent<AudioSource>().pitch = 1f;
        GetComponent<AudioSource>().loop = true; // Set the AudioClip to loop
        GetComponent<AudioSource>().mute = true; // Mute the sound, we don't want the player to hear it
        selectedDevice = Microphone.devices[0].ToString();
        GetMicCaps();
        vremePaljenja = Time.time;
        StartMicrophone();
        
  }
    void OnDisable()
    {
        if (Karakter != null)
        {
            if (Karakter.gameObject.activeInHierarchy)
            {
                Karakter.GetComponent<Kontroler_Animacije_Karaktera>().Pusti_Default_Animaciju();
            }
        }

        StopMicrophone();
        startovan_mikrofon = false;
        pusta_zvuk = false;
    }

    // Update is called once per frame
    void Update ()
    {
        if (slushaj)
        {
            count = 0;
            AudioListener.GetSpectrumData(samples, 0, FFTWindow.Rectangular);
            for (int i = 0; i < 8; i++)
            {
                float avg = 0;
                // The bands cover 2, 4, 8 and so on up to 256 bins, which is bins 0 to 509 in all.
                // Each bin is weighted by its position plus one, and the sum is divided by count,
                // the number of bins read so far: 2 after band 0 and 6 after band 1.
                int sampleCount = (int)Mathf.Pow(2, i) * 2;

                for (int j = 0; j < sampleCount; j++)
                {
                    avg += samples[count] * (count + 1);
                    count++;
                }

                avg = avg / count;
                curValues[i] = avg * 10;
            }
            pom = 0;
            for (int i = 0; i < 3; i++)
            {
                pom += curValues[i];
            }
            pom = pom * 10;

            // Either branch yields the midpoint of the previous level and pom, so 0.2 and 0.6 give
            // 0.4, which is then clamped to 0..0.9.
            if (jacinaZvuka < pom)
            {
                jacinaZvuka = Mathf.Lerp(jacinaZvuka, pom, 0.5f);
            }
            else
            {
                jacinaZvuka = Mathf.Lerp(pom, jacinaZvuka, 0.5f);
            }
            jacinaZvuka = Mathf.Clamp(jacinaZvuka, 0f, 0.9f);

            Karakter.GetChild(0).GetComponent<Animator>().SetFloat("JacinaZvuka", jacinaZvuka);
        }
	}
}
