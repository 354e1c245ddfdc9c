/*
 * Publishes, for up to forty objects, how far each one is from a chosen target object, through
 * static fields any script can read. Each instance reads the integer tag on its own charterscript2
 * component and, every frame, writes the distance from its transform to player into the slot with
 * that number. Start seeds every slot with a default, so readers get a value before the first
 * measurement. isSniper switches the measured target from player to sniper.
 */
using UnityEngine;

public class distanceMeter : MonoBehaviour {

	/// <summary>
	/// Slots are static, so every instance shares the same forty values. An instance writes only
	/// the slot whose number equals its charterscript2 tag, so a slot with no matching instance
	/// keeps its Start default.
	/// </summary>
	public static float distance1;
	public static float distance2;
	public static float distance3;
	public static float distance4;
	public static float distance5;
    public static float distance6;
    public static float distance7;
    public static float distance8;
    public static float distance9;
    public static float distance10;
    public static float distance11;
    public static float distance12;
    public static float distance13;
    public static float distance14;
    public static float distance15;
    public static float distance16;
    public static float distance17;
    public static float distance18;
    public static float distance19;
    public static float distance20;
    public static float distance21;
    public static float distance22;
    public static float distance23;
    public static float distance24;
    public static float distance25;
    public static float distance26;
    public static float distance27;
    public static float distance28;
    public static float distance29;
    public static float distance30;
    public static float distance31;
    public static float distance32;
    public static float distance33;
    public static float distance34;
    public static float distance35;
    public static float distance36;
    public static float distance37;
    public static float distance38;
    public static float distance39;
    public static float distance40;
    /// <summary>
    /// Object the distance is measured to. It must be assigned before any matching branch in Update
    /// runs, since each branch dereferences it.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Copied into player once isSniper is true.
    /// </summary>
    public GameObject sniper;
    /// <summary>
    /// Static, so setting it from any script switches the target of every instance on its next
    /// Update. Each Start resets it to false.
    /// </summary>
    public static bool isSniper;

	// Use this for initialization
	void Start () {
		// Start runs per instance, so an instance that starts later resets isSniper and all forty
		// slots to these defaults. The other instances then overwrite their own slots again on
		// their next Update.
		isSniper = false;
		// Seeds are 20 for most slots and 80 for slots 3, 4, 9, 10, 23, 24, 29, 30, 33, 34, 39 and
		// 40. Each seed is replaced by a measured distance as soon as an instance with that tag
		// runs Update.
		distance1 = 20.0f;
		distance2 = 20.0f;
		distance3 = 80.0f;
		distance4 = 80.0f;
		distance5 = 20.0f;
        distance6 = 20.0f;
        distance7 = 20.0f;
        distance8 = 20.0f;
        distance9 = 80.0f;
        distance10 = 80.0f;
        distance11 = 20.0f;
        distance11 = 20.0f;
        distance12 = 20.0f;
        distance13 = 20.0f;
        distance14 = 20.0f;
        distance15 = 20.0f;
        distance16 = 20.0f;
        distance17 = 20.0f;
        distance18 = 20.0f;
        distance19 = 20.0f;
        distance20 = 20.0f;
        distance21 = 20.0f;
        distance22 = 20.0f;
        distance23 = 80.0f;
        distance24 = 80.0f;
        distance25 = 20.0f;
        distance26 = 20.0f;
        distance27 = 20.0f;
        distance28 = 20.0f;
        distance29 = 80.0f;
        distance30 = 80.0f;
        distance31 = 20.0f;
        distance32 = 20.0f;
        distance33 = 80.0f;
        distance34 = 80.0f;
        distance35 = 20.0f;
        distance36 = 20.0f;
        distance37 = 20.0f;
        distance38 = 20.0f;
        distance39 = 80.0f;
        distance40 = 80.0f;
    }
	
	// Update is called once per frame
	void Update () {

		// The swap overwrites the player field itself. After isSniper has been true once, this
		// instance keeps measuring to sniper even if isSniper goes back to false.
		if (isSniper == true) 
		{
			player = sniper;
		}
        // The charterscript2 tag picks the slot this instance owns. Being one integer, it matches
        // at most one of the forty branches per frame, and a value outside 1 to 40 writes nothing.
        // GetComponent is looked up again for each comparison.
        if (gameObject.GetComponent<charterscript2>().tag == 1)
        {
            // Vector3.Distance is the straight-line distance in world units and is never negative.
            // For example, a player at (3, 0, 4) and this object at the origin store 5 in
            // distance1.
            distance1 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 2)
        {
            // If two instances share a tag, both write this slot each frame, and readers see
            // whichever ran last, because Unity does not fix the Update order between them.
            distance2 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 3)
        {
            distance3 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 4)
        {
            distance4 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 5)
        {
            distance5 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 6)
        {
            distance6 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 7)
        {
            distance7 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 8)
        {
            distance8 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 9)
        {
            distance9 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 10)
        {
            distance10 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 11)
        {
            distance11 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 12)
        {
            distance12 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 13)
        {
            distance13 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 14)
        {
            distance14 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 15)
        {
            distance15 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 16)
        {
            distance16 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 17)
        {
            distance17 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 18)
        {
            distance18 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 19)
        {
            distance19 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 20)
        {
            distance20 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 21)
        {
            distance21 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 22)
        {
            distance22 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 23)
        {
            // A script that reads a slot in the same frame sees last frame's distance if its
            // Update runs before this instance's Update.
            distance23 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 24)
        {
            distance24 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 25)
        {
            distance25 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 26)
        {
            distance26 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 27)
        {
            distance27 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 28)
        {
            distance28 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 29)
        {
            distance29 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 30)
        {
            distance30 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 31)
        {
            distance31 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 32)
        {
            // Both positions are taken as they stand during this Update, so a target moved later
            // in the same frame is measured at its old place until the next frame.
            distance32 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 33)
        {
            distance33 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 34)
        {
            distance34 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 35)
        {
            distance35 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 36)
        {
            distance36 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 37)
        {
            distance37 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 38)
        {
            distance38 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 39)
        {
            distance39 = Vector3.Distance(player.transform.position, transform.position);
        }
        if (gameObject.GetComponent<charterscript2>().tag == 40)
        {
            // Slot 40 is the highest tag measured. A larger tag has no field or branch here and
            // leaves every slot unchanged.
            distance40 = Vector3.Distance(player.transform.position, transform.position);
        }
    }

}
