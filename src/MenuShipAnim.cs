/*
 * Keeps a menu ship rocking in a loop. Start tweens it into a first pose, then LeanBack and
 * LeanFront each queue the other with Invoke, so no Update is needed. LeanBack tweens rotation and
 * local position over 2 s after a 2 s delay, then calls LeanFront 2 s later. LeanFront tweens over
 * 5 s and 3 s after a 1.5 s delay, then calls LeanBack at 5 s.
 */
using UnityEngine;

public class MenuShipAnim : MonoBehaviour {

   void Start()
   {
      iTween.RotateTo(gameObject, iTween.Hash("x",351.06f,"y",153.6526f,"z", 9.72f, "time", .5f, "delay", 0f, "islocal", true, "easeType",iTween.EaseType.linear));
      iTween.RotateTo(gameObject, iTween.Hash("x", 351.06f, "y", 155.26f, "z", 357.8f, "time", .75f, "delay", .2f, "islocal",true, "easeType", iTween.EaseType.linear));
      iTween.MoveTo(gameObject, iTween.Hash("x", 1.88f, "y", -1.9f, "z", 1.82f, "time", 2f, "delay", .2f, "islocal",true, "easeType", iTween.EaseType.linear));
      // Starts the cycle; from here the two methods alternate with no end condition.
      LeanBack();
   }

   void LeanFront()
   {
      iTween.RotateTo(gameObject, iTween.Hash("x", 351.06f, "y", 155.26f, "z", 357.8f, "time", 5f, "delay", 1.5f , "islocal",true, "easeType", iTween.EaseType.linear));
      iTween.MoveTo(gameObject, iTween.Hash("x", 1.88f, "y", -1.9f, "z", 1.3f, "time", 3f, "delay", 1.5f, "islocal",true, "easeType", iTween.EaseType.linear));
      Invoke("LeanBack",5f);
   }

   void LeanBack()
   {
      iTween.RotateTo(gameObject, iTween.Hash("x", 351.06f, "y", 153.6526f, "z", 9.72f, "time", 2f, "delay", 2f , "islocal",true, "easeType", iTween.EaseType.linear));
      iTween.MoveTo(gameObject, iTween.Hash("x", 1.88f, "y", .24f, "z", 1.82f, "time", 2f, "delay", 2f, "islocal",true, "easeType", iTween.EaseType.linear));
      Invoke("LeanFront",2f);
   }
}
