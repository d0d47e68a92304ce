/*
 * Edits a player name through the on-screen touch keyboard and mirrors it into two Text labels
 * every frame. Start loads the saved DriverName and opens a keyboard, then hides it, so OnGUI
 * always has one to read. OnkeyButtons reopens the keyboard with empty text. OnGUI copies the
 * typed text into StringToEdit and restores the saved name when input ends empty.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class NameFeild : MonoBehaviour
{
   public static NameFeild myScript;
   public Text Name;
   public Text NameMain;
   public string StringToEdit;
   public GUIStyle NewSkin = new GUIStyle();
   int maxCharacters = 10;
   private TouchScreenKeyboard keyboard;
   string Temp_Str;
   string textField = "Player";
   bool textFieldEnabled = true;
   Rect position = new Rect(20, 20, 200, 30);
   Regex regularExpression = new Regex(@"^[a-zA-Z0-9_]*$");
   char[] newLine = "\n\r".ToCharArray();
   bool Is_KeyBoardShow;
   public bool done;
   void Start()
   {
      myScript = this;
      StringToEdit = PlayerPrefs.GetString("DriverName");
      Is_KeyBoardShow = true;
      // Opening here ensures keyboard is non-null before the first OnGUI call reads it.
      keyboard = TouchScreenKeyboard.Open(StringToEdit, TouchScreenKeyboardType.Default);
      keyboard.active = false;
   }

   void Update()
   {
      Name.text = "" + StringToEdit;
      NameMain.text = "" + StringToEdit;
   }

   void OnMouseDown()
   {
   }
   void OnGUI()
   {
         // Keyboard text is copied only while it is at most maxCharacters long.
         if (keyboard.text.Length <= maxCharacters)
         {
            StringToEdit = keyboard.text;
         }
         // For example, if the user clears the name and confirms, the label reverts to the stored
         // DriverName instead of staying blank.
         if (keyboard.done && keyboard.text == "")
         {
            StringToEdit = PlayerPrefs.GetString("DriverName");
         }
      
   }

   public void OnkeyButtons()
   {
      keyboard = TouchScreenKeyboard.Open(StringToEdit, TouchScreenKeyboardType.Default);
      keyboard.text = "";
      // Clears the labels at once; Update keeps them in step with StringToEdit from then on.
      StringToEdit = "";
      Name.text = "";
      print("Keyboard Open");
   }
}
