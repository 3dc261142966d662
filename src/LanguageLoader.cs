/*
 * Builds tables of menu labels in three languages and a list of scene-keyed story dialogue, then
 * copies the active language's text into PlayerPrefs so other screens can look it up by key. Start
 * allocates every static array at IndexSize and fills it. It then stores per-scene dialogue
 * counts, settles the selected language from saved prefs and raises AppCount.LanguageChanged.
 * Update waits for that flag, writes the "LANG", "DialogGet" and "CharGet" keys, saves the
 * selection and clears the flag. Any code that sets AppCount.LanguageSelected and raises the flag
 * triggers a full rewrite on the next frame.
 */
using UnityEngine;

public class LanguageLoader : MonoBehaviour {

/// <summary>
/// Maps a label slot index to the number used in its "LANG" key, so slot i is saved under "LANG" +
/// UN_KEY_COMMONLANG[i]. Several slots map to 99 and therefore share one key.
/// </summary>
public static int[] UN_KEY_COMMONLANG;

/// <summary>
/// Label tables indexed in parallel with UN_KEY_COMMONLANG: slot i holds the same label in each
/// language.
/// </summary>
public static string[] USA;
public static string[] Spanish;
public static string[] Portuguese;

/// <summary>
/// Scene number for each dialogue entry; together with UN_KEY it forms the PlayerPrefs key prefix
/// and suffix for that entry.
/// </summary>
public static int[] SceenKey;
/// <summary>
/// Position of a dialogue entry within its scene, restarting at 0 for each new scene number in
/// SceenKey.
/// </summary>
public static int[] UN_KEY;
public static int[] CH_TEM;
/// <summary>
/// Per-entry integer saved under the "CharGet" key beside each dialogue line; the values used here
/// are 1, 2 and 3.
/// </summary>
public static int[] Character;
/// <summary>
/// Dialogue text, indexed in parallel with SceenKey, UN_KEY and Character.
/// </summary>
public static string[] USA_Dialogs;
public static string[] Spanish_Dialogs;
public static string[] Portuguese_Dialogs;
/// <summary>
/// Set to true for each label slot once Update has written that slot's text for the current
/// language.
/// </summary>
public static bool[] UpdateLanguageComplete;
/// <summary>
/// Length of every array Start allocates. Start writes label slots up to 56, so any IndexSize below
/// 57 throws IndexOutOfRangeException there.
/// </summary>
public int IndexSize;
/// <summary>
/// Runs once before this component's first Update, so the arrays exist before Update reads them.
/// Because the arrays are static, a second instance's Start would reallocate and refill them for
/// everyone.
/// </summary>
void Start () {

		// All arrays share IndexSize, so the loops in Update can index any of them with the same
		// i. Slots that Start never assigns keep 0 or null.
		UpdateLanguageComplete = new bool[IndexSize];
		USA = new string[IndexSize];
		Spanish = new string[IndexSize];
		Portuguese = new string[IndexSize];
		
		UN_KEY = new int[IndexSize];
		Character = new int[IndexSize];
		SceenKey = new int[IndexSize];

		CH_TEM=new int[IndexSize];
		USA_Dialogs = new string[IndexSize];
		Spanish_Dialogs = new string[IndexSize];
		Portuguese_Dialogs = new string[IndexSize];
		
		UN_KEY_COMMONLANG = new int[IndexSize];

		// Label slot to key number. For example, slot 9 maps to 9, so its text is saved as
		// "LANG9". Slots 1, 8, 10, 16, 17, 46 and 47 all map to 99, so they write the same
		// "LANG99" key, and the one written last in loop order is what remains.
		UN_KEY_COMMONLANG[0] = 0;
		UN_KEY_COMMONLANG[1] = 99;
		UN_KEY_COMMONLANG[2] = 2;
		UN_KEY_COMMONLANG[3] = 3;
		UN_KEY_COMMONLANG[4] = 4;
		UN_KEY_COMMONLANG[5] = 5;
		UN_KEY_COMMONLANG[6] = 6;

		UN_KEY_COMMONLANG[7] = 7;
		UN_KEY_COMMONLANG[8] = 99;
		UN_KEY_COMMONLANG[9] = 9;
		UN_KEY_COMMONLANG[10] = 99;
		UN_KEY_COMMONLANG[11] = 11;
		UN_KEY_COMMONLANG[12] = 12;
		UN_KEY_COMMONLANG[13] = 13;
		UN_KEY_COMMONLANG[14] = 14;
		UN_KEY_COMMONLANG[15] = 15;
		UN_KEY_COMMONLANG[16] = 99;
		UN_KEY_COMMONLANG[17] = 99;
		UN_KEY_COMMONLANG[18] = 18;
		UN_KEY_COMMONLANG[19] = 19;
		UN_KEY_COMMONLANG[20] = 20;
		
		UN_KEY_COMMONLANG[21] = 21;
		UN_KEY_COMMONLANG[22] = 22;
		UN_KEY_COMMONLANG[23] = 23;
		UN_KEY_COMMONLANG[24] = 24;
		UN_KEY_COMMONLANG[25] = 25;
		UN_KEY_COMMONLANG[26] = 26;
		UN_KEY_COMMONLANG[27] = 27;
		UN_KEY_COMMONLANG[28] = 28;
		UN_KEY_COMMONLANG[29] = 29;
		UN_KEY_COMMONLANG[30] = 30;
		UN_KEY_COMMONLANG[31] = 31;
		UN_KEY_COMMONLANG[32] = 32;
		UN_KEY_COMMONLANG[33] = 33;
		UN_KEY_COMMONLANG[34] = 34;
		UN_KEY_COMMONLANG[35] = 35;
		UN_KEY_COMMONLANG[36] = 36;
		UN_KEY_COMMONLANG[37] = 37;
		UN_KEY_COMMONLANG[38] = 38;
		UN_KEY_COMMONLANG[39] = 39;
		UN_KEY_COMMONLANG[40] = 40;
		UN_KEY_COMMONLANG[41] = 41;
		UN_KEY_COMMONLANG[42] = 42;
		UN_KEY_COMMONLANG[43] = 43;
		UN_KEY_COMMONLANG[44] = 44;
		UN_KEY_COMMONLANG[45] = 45;
		UN_KEY_COMMONLANG[46] = 99;
		UN_KEY_COMMONLANG[47] = 99;
		UN_KEY_COMMONLANG[48] = 48;
		UN_KEY_COMMONLANG[49] = 49;
		UN_KEY_COMMONLANG[50] = 50;
		UN_KEY_COMMONLANG[51] = 51;
		UN_KEY_COMMONLANG[52] = 52;
		UN_KEY_COMMONLANG[53] = 53;
		UN_KEY_COMMONLANG[54] = 54;
		UN_KEY_COMMONLANG[55] = 55;
		UN_KEY_COMMONLANG[56] = 56;

		UN_KEY_COMMONLANG[56] = 57;

		// Slot numbers must line up across USA, Spanish and Portuguese, because Update picks one
		// table and writes slot i under the same key whatever the language.
		USA[0] = "Play";
		USA[1] = "Quit";
		USA[2] = "Feedback";
		USA[3] = "Options";
		USA[4] = "Next Episode";
		USA[5] = "Language";
		USA[6] = "Cancel";
		
		USA[7] = "Save";
		USA[8] = "Reset";
		USA[9] = "Sound";
		USA[10] = "Display";
		USA[11] = "Touch Sensitivity";
		USA[12] = "Music Volume";
		USA[13] = "SFX Volume";
		USA[14] = "Voice Volume";
		USA[15] = "Run in Background";
		USA[16] = "Adjust Zoom Sensitivity";
		USA[17] = "Analog Controller";
		USA[18] = "Light";
		USA[19] = "Brightness";
		USA[20] = "Contrast";
		
		USA[21] = "Select Language";
		USA[22] = "Go Back";
		USA[23] = "Next Episode";
		USA[24] = "Skip";
		USA[25] = "Casual";
		USA[26] = "Medium";
		USA[27] = "Challenging";
		USA[28] = "Best Time";
		USA[29] = "Best Score";
		USA[30] = "Clue Collected";
		USA[31] = "Yes";
		USA[32] = "No";
		USA[33] = "Min";
		USA[34] = "Sec";
		USA[35] = "Score";
		USA[36] = "Time";
		USA[37] = "Hint";
		USA[38] = "Items Left";
		USA[39] = "Clue";
		USA[40] = "Pause";
		USA[41] = "Retry";
		USA[42] = "Main Menu";
		USA[43] = "Resume";
		USA[44] = "Next Level";
		USA[45] = "Diary Pages Collected\t";
		USA[46] = "Total Time";
		USA[47] = "Total Score";
		USA[48] = "Best Time";
		USA[49] = "Best Score";
		USA[50] = "Next";
		USA[51] = "Collect all 8 Diary Pages in different scenes to unlock the next episode";
		USA[52] = "Mystery Asylum â€“ Chapter 5: Mystery Town coming soon\t";
		USA[53] = "Are You Sure You Want To Exit";
		USA[54] = "Play";
		
		USA[55] = "Congratulations";
		USA[56] = "Times Up";
		USA[56] = "Previous Episode";
		//Spanish
		Spanish[0] = "Jugar";
		Spanish[1] = "Salir";
		Spanish[2] = "Feedback";
		Spanish[3] = "Opciones";
		Spanish[4] = "PrÃ³ximo Episodio";
		Spanish[5] = "Idioma";
		Spanish[6] = "Cancelar";
		
		Spanish[7] = "Guardar";
		Spanish[8] = "Reiniciar";
		Spanish[9] = "Sonido";
		Spanish[10] = "Video";
		Spanish[11] = "Sensibilidad";
		Spanish[12] = "Volumen MÃºsica";
		Spanish[13] = "Volumen SFX";
		Spanish[14] = "Volumen Voces";
		Spanish[15] = "Correr en el Fondo";
		Spanish[16] = "Ajustar Sensiblidad del Zoom";
		Spanish[17] = "Control AnÃ¡logo";
		Spanish[18] = "Luz";
		Spanish[19] = "Brillo";
		Spanish[20] = "Contraste";
		
		Spanish[21] = "Seleccionar Idioma";
		Spanish[22] = "Volver";
		Spanish[23] = "PrÃ³ximo Episodio";
		Spanish[24] = "Saltar";
		Spanish[25] = "Casual";
		Spanish[26] = "Medio";
		Spanish[27] = "Desafiante";
		Spanish[28] = "Mejor Tiempo";
		Spanish[29] = "Mejor Puntaje";
		Spanish[30] = "pÃ¡ginas Recogido";
		Spanish[31] = "Si";
		Spanish[32] = "No";
		Spanish[33] = "Min";
		Spanish[34] = "Sec";
		Spanish[35] = "Puntaje";
		Spanish[36] = "Tiempo";
		Spanish[37] = "Indicio";
		Spanish[38] = "Objetos Restantes";
		Spanish[39] = "pÃ¡ginas";
		Spanish[40] = "Pausa";
		Spanish[41] = "Volver a Intentar";
		Spanish[42] = "Menu Principal";
		Spanish[43] = "Reanudar";
		Spanish[44] = "P'roximo Nivel";
		Spanish[45] = "pÃ¡ginas Recogido";
		Spanish[46] = "Tiempo Total";
		Spanish[47] = "Puntaje Total";
		Spanish[48] = "Mejor Tiempo";
		Spanish[49] = "Mejor Puntaje";
		Spanish[50] = "P'roximo";
		Spanish[51] = "Recoger los  carta escondidas  en las diferentes escenas para desbloquear el prÃ³ximo episÃ³dio";
		Spanish[52] = "Aventuras asilo â€“ CapÃ\u00ADtulo 5: PrÃ³ximamente cidade Misteriosas";
		Spanish[53] = "Salida";
		Spanish[54] = "Jugar";
		
		Spanish[55] = "Enhorabuena";
		Spanish[56] = "Se acabÃ³ el tiempo";
		Spanish[56] = "Anterior Episodio";
		
		//PORT
		Portuguese[0] = "Jogar";
		Portuguese[1] = "Abandonar";
		Portuguese[2] = "Comentarios";
		Portuguese[3] = "OpÃ§Ãµes";
		Portuguese[4] = "PrÃ³ximo EpisÃ³dio";
		Portuguese[5] = "LÃ\u00ADnguas";
		Portuguese[6] = "Cancelar";
		
		Portuguese[7] = "Guardar";
		Portuguese[8] = "Reinicializar";
		Portuguese[9] = "Som";
		Portuguese[10] = "Video";
		Portuguese[11] = "Sensibilidade";
		Portuguese[12] = "Volumen MÃºsica";
		Portuguese[13] = "Volumen SFX";
		Portuguese[14] = "Volumen Voces";
		Portuguese[15] = "Executar em Segundo Plano";
		Portuguese[16] = "Ajustar Sensiblidad del Zoom";
		Portuguese[17] = "Control AnÃ¡logo";
		Portuguese[18] = "ExposiÃ§Ã£o";
		Portuguese[19] = "Brilho";
		Portuguese[20] = "Contraste";
		
		Portuguese[21] = "Escolha o Idioma";
		Portuguese[22] = "Voltar";
		Portuguese[23] = "PrÃ³ximo EpisÃ³dio";
		Portuguese[24] = "Saltar";
		Portuguese[25] = "Casual";
		Portuguese[26] = "Medio";
		Portuguese[27] = "Desafiante";
		Portuguese[28] = "Melhor Tempo";
		Portuguese[29] = "Melhor PontuaÃ§Ã£o";
		Portuguese[30] = "pÃ¡ginas Colectado";
		Portuguese[31] = "Sim";
		Portuguese[32] = "Ã‘ao";
		Portuguese[33] = "Min";
		Portuguese[34] = "Sec";
		Portuguese[35] = "PontuaÃ§Ã£o";
		Portuguese[36] = "Tempo";
		Portuguese[37] = "SugestÃ£o";
		Portuguese[38] = "Restantes";
		Portuguese[39] = "pÃ¡ginas";
		Portuguese[40] = "Pausa";
		Portuguese[41] = "Tentar Novamente";
		Portuguese[42] = "Menu Principal";
		Portuguese[43] = "Reanudar";
		Portuguese[44] = "PrÃ³ximo NÃ\u00ADvel";
		Portuguese[45] = "pÃ¡ginas Recolectado";
		Portuguese[46] = "Tempo Total";
		Portuguese[47] = "PontuaÃ§Ã£o Total";
		Portuguese[48] = "Melhor Tiempo";
		Portuguese[49] = "Melhor PontuaÃ§Ã£o";
		Portuguese[50] = "PrÃ³ximo";
		Portuguese[51] = "Colete todos os 8 carta escondidas em cenas diferentes para desbloquear o prÃ³ximo episÃ³dio";
		Portuguese[52] = "Aventuras asilo â€“ CapÃ\u00ADtulo 5: PrÃ³ximamente cidade Misteriosas";
		Portuguese[53] = "SaÃ\u00ADda";
		Portuguese[54] = "Jogar";
		
		Portuguese[55] = "ParabÃ©ns";
		Portuguese[56] = "Tiempo Esgotado";
		Portuguese[56] = "Anterior EpisÃ³dio";
		
		//Key
		UN_KEY[0] = 0;
		// Each entry's index restarts at 0 whenever SceenKey changes value. For example, entries
		// 12 to 20 are all scene 4 and run 0 to 8.
		UN_KEY[1] = 1;
		UN_KEY[2] = 0;
		UN_KEY[3] = 1;
		UN_KEY[4] = 0;
		UN_KEY[5] = 1;
		UN_KEY[6] = 0;
		UN_KEY[7] = 1;
		UN_KEY[8] = 0;
		UN_KEY[9] = 1;
		UN_KEY[10] = 0;
		UN_KEY[11] = 1;
		UN_KEY[12] = 0;
		UN_KEY[13] = 1;
		UN_KEY[14] = 2;
		UN_KEY[15] = 3;
		UN_KEY[16] = 4;
		UN_KEY[17] = 5;
		UN_KEY[18] = 6;
		UN_KEY[19] = 7;
		UN_KEY[20] = 8;
		
		UN_KEY[21] = 0;
		UN_KEY[22] = 1;
		UN_KEY[23] = 2;
		UN_KEY[24] = 0;
		UN_KEY[25] = 1;
		UN_KEY[26] = 2;
		UN_KEY[27] = 3;
		UN_KEY[28] = 4;
		UN_KEY[29] = 5;
		UN_KEY[30] = 6;
		UN_KEY[31] = 0;
		UN_KEY[32] = 1;
		UN_KEY[33] = 0;
		UN_KEY[34] = 1;
		UN_KEY[35] = 2;
		UN_KEY[36] = 3;
		UN_KEY[37] = 4;
		UN_KEY[38] = 5;
		UN_KEY[39] = 6;
		UN_KEY[40] = 7;
		UN_KEY[41] = 8;
		UN_KEY[42] = 9;
		UN_KEY[43] = 0;
		UN_KEY[44] = 1;
		UN_KEY[45] = 0;
		UN_KEY[46] = 0;
		UN_KEY[47] = 1;
		UN_KEY[48] = 0;
		UN_KEY[49] = 1;
		UN_KEY[50] = 0;
		UN_KEY[51] = 1;
		UN_KEY[52] = 2;
		UN_KEY[53] = 3;
		
		
		// Stored unchanged under "<scene>CharGet<index>". Entry 13, for instance, is saved as
		// "4CharGet1" with value 2.
		Character[0] = 1;
		Character[1] = 1;
		Character[2] = 1;
		Character[3] = 1;
		Character[4] = 1;
		Character[5] = 1;
		Character[6] = 1;
		Character[7] = 1;
		Character[8] = 1;
		Character[9] = 1;
		Character[10] = 1;
		Character[11] = 1;
		Character[12] = 1;
		Character[13] = 2;
		Character[14] = 1;
		Character[15] = 2;
		Character[16] = 1;
		Character[17] = 2;
		Character[18] = 1;
		Character[19] = 2;
		Character[20] = 1;
		Character[21] = 1;
		Character[22] = 1;
		Character[23] = 1;
		Character[24] = 1;
		Character[25] = 2;
		Character[26] = 1;
		Character[27] = 2;
		Character[28] = 1;
		Character[29] = 2;
		Character[30] = 1;
		Character[31] = 1;
		Character[32] = 1;
		Character[33] = 1;
		Character[34] = 3;
		Character[35] = 1;
		Character[36] = 3;
		Character[37] = 1;
		Character[38] = 3;
		Character[39] = 1;
		Character[40] = 3;
		Character[41] = 1;
		Character[42] = 1;
		Character[43] = 1;
		Character[44] = 1;
		Character[45] = 1;
		Character[46] = 1;
		Character[47] = 1;
		Character[48] = 3;
		Character[49] = 1;
		Character[50] = 1;
		Character[51] = 3;
		Character[52] = 1;
		Character[53] = 1;
		
		// Scene number per dialogue entry. Entries sharing a scene must be contiguous and ordered
		// to match the UN_KEY sequence for that scene.
		SceenKey[0] = 1;
		SceenKey[1] = 1;
		SceenKey[2] = 11;
		SceenKey[3] = 11;
		SceenKey[4] = 2;
		SceenKey[5] = 2;
		SceenKey[6] = 12;
		SceenKey[7] = 12;
		SceenKey[8] = 3;
		SceenKey[9] = 3;
		SceenKey[10] = 13;
		SceenKey[11] = 13;
		SceenKey[12] = 4;
		SceenKey[13] = 4;
		SceenKey[14] = 4;
		SceenKey[15] = 4;
		SceenKey[16] = 4;
		SceenKey[17] = 4;
		SceenKey[18] = 4;
		SceenKey[19] = 4;
		SceenKey[20] = 4;
		
		SceenKey[21] = 14;
		SceenKey[22] = 14;
		SceenKey[23] = 14;
		SceenKey[24] = 5;
		SceenKey[25] = 5;
		SceenKey[26] = 5;
		SceenKey[27] = 5;
		SceenKey[28] = 5;
		SceenKey[29] = 5;
		SceenKey[30] = 5;
		SceenKey[31] = 15;
		SceenKey[32] = 15;
		SceenKey[33] = 6;
		SceenKey[34] = 6;
		SceenKey[35] = 6;
		SceenKey[36] = 6;
		SceenKey[37] = 6;
		SceenKey[38] = 6;
		SceenKey[39] = 6;
		SceenKey[40] = 6;
		SceenKey[41] = 6;
		SceenKey[42] = 6;
		SceenKey[43] = 16;
		SceenKey[44] = 16;
		SceenKey[45] = 7;
		SceenKey[46] = 17;
		SceenKey[47] = 17;
		SceenKey[48] = 8;
		SceenKey[49] = 8;
		SceenKey[50] = 18;
		SceenKey[51] = 18;
		SceenKey[52] = 18;
		
		SceenKey[53] = 18;
		
		// The English dialogue line for entry i. Update also uses it as the fallback whenever the
		// Spanish or Portuguese entry at i is null.
		USA_Dialogs[0] = "She was shot three times from close range. The kitchen is a mess.. Looks like she put up a fight.  \t";
		USA_Dialogs[1] = "I better search for more clues.        ";
		
		USA_Dialogs[2] = "Since she scratched the attacker, there is ample evidence under her nails to get DNA testing done.   \t";
		USA_Dialogs[3] = "I better look around for more clues.    \t";
		
		USA_Dialogs[4] = "There seems to be no sign of forced entry. Either she knew her attacker or he had a spare key.     \t";
		USA_Dialogs[5] = "What is that?       ";
		
		USA_Dialogs[6] = "This key does not belong to any lock in this house.   \t";
		USA_Dialogs[7] = "Maybe the murderer dropped it?      ";
		
		USA_Dialogs[8] = "Nothing special on her laptop. Does not look like she was much of a tech person.      ";
		USA_Dialogs[9] = "Maybe there will be something on her cell.    \t";
		
		USA_Dialogs[10] = "In her last text, she is asking this James guy to come over quick. She sounds really worried.\t     ";
		USA_Dialogs[11] = "I better go talk to this James guy.  \t";
		
		USA_Dialogs[12] = "Hello I am detective Ray Bennet. Are you Mr. James Springer?     \t";
		USA_Dialogs[13] = "Yes, detective. How can I be of any help to you? \t    ";
		
		USA_Dialogs[14] = "I am here about Ms. Alexandra Prett. She was found murdered in her apartment last night.  \t";
		USA_Dialogs[15] = "What??? How did that happen?    \t";
		
		USA_Dialogs[16] = "I am sorry for your loss Mr. Springer. Do you know anyone who might have wanted to harm her? \t    ";
		USA_Dialogs[17] = "She did say someone was bothering her for the last couple of months. But didnâ€™t say who.   \t";
		
		USA_Dialogs[18] = "Where were you last night around 09:00 PM?    \t";
		USA_Dialogs[19] = "Uhh.. I was.. err.. just taking a nap.    \t";
		
		USA_Dialogs[20] = "Thank you Mr. Springer. That would be all for now.     ";
		USA_Dialogs[21] = "Why would Mr. Springer lie? Was he the one who attacked his girlfriend? She did ask him to come over.    \t";
		
		USA_Dialogs[22] = "Also the Brunel Restaurant is not that far away from Ms.Prettâ€™s house.    \t";
		USA_Dialogs[23] = " I should go talk to him again.\t    ";
		
		USA_Dialogs[24] = "Mr. Springer. You lied about being at home. You were at the Brunel Restaurant.       \t";
		USA_Dialogs[25] = "I am sorry detective. I lied. But I didnâ€™t kill Alex. I was having dinner with another woman  \t";
		
		USA_Dialogs[26] = "Hmmmn!!! I find it hard to believe now. \t  ";
		USA_Dialogs[27] = "I am telling you the truth detective. I am sure whoever was stalking Alex killed her.\t   ";
		
		USA_Dialogs[28] = "And you have no idea who it was?     ";
		USA_Dialogs[29] = "No. But she did tell me the number the person used to call her from. I wrote it down on a notepad. It must be around here \t  ";
		
		USA_Dialogs[30] = "I will look for it then.       ";
		USA_Dialogs[31] = "The number belongs to a Robert William. As per his records, he works in the same singing company as of Miss Alexandra's.     ";
		
		USA_Dialogs[32] = "I better go talk to him.     ";
		USA_Dialogs[33] = "Hello Mr. Williams, I am detective Ray Bennet. I want to ask you a few questions, sir.\t    ";
		
		USA_Dialogs[34] = "Sure, detective. Go on.\t      ";
		USA_Dialogs[35] = "Did you know Miss Alexandra? What sort of relationship you had with her?      \t";
		
		USA_Dialogs[36] = "I knew her just as a colleague, nothing more.      ";
		USA_Dialogs[37] = "So you did not know her personally? \t";
		
		USA_Dialogs[38] = "No, not at all.  \t  ";
		USA_Dialogs[39] = "According to her boyfriend, she got a lot of calls from your number.\t     ";
		
		USA_Dialogs[40] = "What rubbish. Why would I call her? He is lying.\t     ";
		USA_Dialogs[41] = "Hmmmn!! You do not mind if I look around for a bit?\t     ";
		
		USA_Dialogs[42] = "Not at all.\t     ";
		USA_Dialogs[43] = "Seems like Ms. Prett at one time was in a relationship with Mr. Williams. But there is no more clue here.\t     ";
		
		USA_Dialogs[44] = "I should head over to the victimâ€™s practice room. Might find something there.\t     ";
		USA_Dialogs[45] = "Either Mr. Williams is lying or Mr. Springer. Have to find something definitive.\t     ";
		
		USA_Dialogs[46] = "Mr. William wanted Ms. Prett back in his life. He even threatened her several times.\t     ";
		USA_Dialogs[47] = "Now I just have to find the murder weapon. Better head back to Mr. Williamâ€™s.\t     ";
		
		USA_Dialogs[48] = "Detective, what are you doing here?\t     ";
		USA_Dialogs[49] = "We have a search warrant for your house. Please step aside.\t     ";
		
		USA_Dialogs[50] = "Mr. William you are under arrest for the murder of Ms. Alexandra Prett.\t     ";
		USA_Dialogs[51] = "I loved her, I just wanted her back.\t     ";
		
		USA_Dialogs[52] = "Too bad now you never will.\t     ";
		USA_Dialogs[53] = "Congratulations,Try out the other episodes from Mystery Case.\t     ";

			
		
		// Stores how many dialogue entries each scene number has, and each count must match the
		// entries carrying that SceenKey. For example, scene 4 covers entries 12 to 20, giving 9,
		// and scene 18 covers entries 50 to 53, giving 4.
		PlayerPrefs.SetInt("GetTotalDialog1", 2);
		PlayerPrefs.SetInt("GetTotalDialog2", 2);
		PlayerPrefs.SetInt("GetTotalDialog3", 2);
		PlayerPrefs.SetInt("GetTotalDialog4", 9);
		PlayerPrefs.SetInt("GetTotalDialog5", 7);
		PlayerPrefs.SetInt("GetTotalDialog6", 10);
		PlayerPrefs.SetInt("GetTotalDialog7", 1);
		PlayerPrefs.SetInt("GetTotalDialog8", 2);
		PlayerPrefs.SetInt("GetTotalDialog11", 2);
		PlayerPrefs.SetInt("GetTotalDialog12", 2);
		PlayerPrefs.SetInt("GetTotalDialog13", 2);
		PlayerPrefs.SetInt("GetTotalDialog14", 3);
		PlayerPrefs.SetInt("GetTotalDialog15", 2);
		PlayerPrefs.SetInt("GetTotalDialog16", 2);
		PlayerPrefs.SetInt("GetTotalDialog17", 2);
		PlayerPrefs.SetInt("GetTotalDialog18", 4);
		
		// GetInt returns 0 for a missing key, so a first run with no "GLC" flag falls to language
		// 1, and so does a stored selection of 0. Only a nonzero saved choice, once "GLC" is
		// nonzero, is reused.
		if(PlayerPrefs.GetInt("GLC")==0)
		{
			AppCount.LanguageSelected=1;
			PlayerPrefs.SetInt("SelectedLanuuage",1);
			
		}else if(PlayerPrefs.GetInt("SelectedLanuuage")==0)
			{
				AppCount.LanguageSelected=1;
				PlayerPrefs.SetInt("SelectedLanuuage",1);			
			
			}else{
			
				AppCount.LanguageSelected=PlayerPrefs.GetInt("SelectedLanuuage");
			}
		// Raising the flag makes the next Update write the text for whichever language was just
		// settled.
		AppCount.LanguageChanged=true;
	
}
/// <summary>
/// Does nothing until AppCount.LanguageChanged is true, then writes every key for the selected
/// language in one frame and clears the flag.
/// </summary>
void Update () {
	
	
	// The flag is shared static state, so it can be raised from outside this class to request a
	// rewrite after LanguageSelected changes.
	if(AppCount.LanguageChanged)
	{
		// Only values 1, 2 and 3 write any text. Any other value skips every write, but the value
		// is still saved and the flag is still cleared below.
		switch(AppCount.LanguageSelected)
		{
			case 1:
			
			// Loops over the whole IndexSize length, not just the slots Start filled.
			for(int i=0; i< UN_KEY_COMMONLANG.Length; i++)
			{
			// Key built from the mapped number. For example, i = 3 writes USA[3] under "LANG3".
			PlayerPrefs.SetString("LANG"+UN_KEY_COMMONLANG[i].ToString(),USA[i]);
			UpdateLanguageComplete[i]=true;
			}
			
			// Loops over IndexSize, so entries past those Start filled use the default SceenKey,
			// UN_KEY and null text.
			for(int i=0; i< UN_KEY.Length; i++)
			{
				// Key is scene number, "DialogGet", then per-scene index. For example, i = 14
				// gives SceenKey 4 and UN_KEY 2, so the key is "4DialogGet2".
				PlayerPrefs.SetString(SceenKey[i] + "DialogGet"+UN_KEY[i],USA_Dialogs[i]);
				PlayerPrefs.SetInt(SceenKey[i] + "CharGet"+UN_KEY[i],Character[i]);
			// Logs each written key and its Character value. Only the English branch does this.
			print("Key = " + SceenKey[i] + "DialogGet"+UN_KEY[i]);
			print("Char = " + SceenKey[i] + "CharGet"+UN_KEY[i]+" <> Rate = "+ Character[i]);
			}
			
			break;
			case 2:
			for(int i=0; i< UN_KEY_COMMONLANG.Length; i++)
			{
			PlayerPrefs.SetString("LANG"+UN_KEY_COMMONLANG[i].ToString(),Spanish[i]);
			UpdateLanguageComplete[i]=true;
			}
			for(int i=0; i< UN_KEY.Length; i++)
			{
				// A null Spanish entry falls back to the English line at the same index, so each
				// dialogue key still receives text.
				PlayerPrefs.SetString(SceenKey[i] + "DialogGet"+UN_KEY[i],Spanish_Dialogs[i] ?? USA_Dialogs[i]);
				PlayerPrefs.SetInt(SceenKey[i] + "CharGet"+UN_KEY[i],Character[i]);
			}
		
			break;
			case 3:
			
			for(int i=0; i< UN_KEY_COMMONLANG.Length; i++)
			{
			PlayerPrefs.SetString("LANG"+UN_KEY_COMMONLANG[i].ToString(),Portuguese[i]);
			UpdateLanguageComplete[i]=true;
			}
			for(int i=0; i< UN_KEY.Length; i++)
			{
				// Same fallback as the Spanish branch: any null Portuguese entry is replaced by
				// USA_Dialogs[i].
				PlayerPrefs.SetString(SceenKey[i] + "DialogGet"+UN_KEY[i],Portuguese_Dialogs[i] ?? USA_Dialogs[i]);
				PlayerPrefs.SetInt(SceenKey[i] + "CharGet"+UN_KEY[i],Character[i]);
			}
			break;
		}
		 // Persists the choice so the next Start, after the "GLC" check, reloads it instead of
		 // defaulting to 1.
		 PlayerPrefs.SetInt("SelectedLanuuage",AppCount.LanguageSelected);
		 // Clearing the flag stops the rewrite repeating every frame. It is raised again only by
		 // Start or by outside code.
		 AppCount.LanguageChanged=false;
	}
	
}
}
