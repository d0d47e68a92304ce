/*
 * Types a result message into its Text one character at a time. Start clears the text and waits
 * Startdelay seconds. Startnow picks the message from GameManager.AllStarsCollected, Trig_LC.IsHit
 * and TimeManager.timerfalse. Strconcact then appends one letter every letterspeed seconds until
 * the message ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnStartText : MonoBehaviour
{
   public float Startdelay;
   public string mytext;
   char[] Mytextis;
   int i;
   string str;
   public float letterspeed = .1f;
   void Start()
   {
      GetComponent<Text>().text = "";
      Invoke("Startnow", Startdelay);
   }
   void Startnow()
   {
      // The first letter appears letterspeed seconds later, after mytext has been chosen below.
      Invoke("Strconcact", letterspeed);
      // If no branch matches, the inspector value of mytext is typed. That happens with all flags
      // set to false and stars collected, or with both a hit and a timeout.
      if (GameManager.AllStarsCollected == false && Trig_LC.IsHit == false && TimeManager.timerfalse == false)
      {
         mytext = "All Stars are not Collected!";
      }
      else if (Trig_LC.IsHit == true && TimeManager.timerfalse == false && GameManager.AllStarsCollected == false)
      {
         mytext = "Avoid Hitting Opponent Ships!";
      }
      else if (TimeManager.timerfalse == true && Trig_LC.IsHit == false && GameManager.AllStarsCollected == false)
      {
         mytext = "TimeUp! You can Do Better.";
      }
      else if (Trig_LC.IsHit == true && TimeManager.timerfalse == false && GameManager.AllStarsCollected == true)
      {
         mytext = "Avoid Hitting Opponent Ships!";
      }
      else if (TimeManager.timerfalse == true && Trig_LC.IsHit == false && GameManager.AllStarsCollected == true)
      {
         mytext = "TimeUp! You can Do Better.";
      }
      Mytextis = mytext.ToCharArray();
      Debug.Log("Emantav::" + Mytextis);
   }
   void Strconcact()
   {
      if (i < mytext.Length)
      {
         str = str + Mytextis[i];
         GetComponent<Text>().text = str;
         i++;
         Invoke("Strconcact", letterspeed);
      }

   }
}
