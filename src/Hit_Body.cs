/*
 * Counts bullet hits on up to forty numbered enemy tags and reacts to a few special tags in a
 * Unity level. OnHit receives each raycast hit from the bullet code, applies damage to the Status
 * on RootObject and plays hit audio. It then raises the static flag eneN for a collider tagged
 * eneN, or runs a fail, death, explosion or pickup response for the traffic, walkers, jeeptarget
 * and health tags. Update runs once per frame across all instances: it raises eneN whenever
 * Hit_Head.headN is set, then turns each raised flag into one increment of enemycountN and clears
 * it. Start resets every shared static, because C# static fields keep their values across scene
 * loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Static members are public and shared by every Hit_Body in the scene, so other classes can read
/// the tallies; instance fields hold scene references assigned in the Inspector.
/// </summary>
public class Hit_Body : AS_BulletHiter {

	/// <summary>
	/// One-frame flags: OnHit or the head pass in Update raises eneN, and the counting pass clears
	/// it after adding one to enemycountN. Several hits on the same tag before that pass therefore
	/// count once; e.g. two body hits on ene3 in one frame take enemycount3 from 0 to 1, not 2.
	/// </summary>
	public static bool ene1=false;
	public static bool ene2=false;
	public static  bool ene3=false;
	public static  bool ene4=false;
	public static bool ene5=false;
	public static bool ene6=false;
	public static bool ene7=false;
	public static  bool ene8=false;
	public static  bool ene9=false;
	public static  bool ene10=false;
	public static bool ene11=false;
	public static bool ene12=false;
	public static bool ene13=false;
	public static  bool ene14=false;
	public static  bool ene15=false;
	public static  bool ene16=false;
	public static  bool ene17=false;
	public static bool ene18=false;
	public static bool ene19=false;
	public static bool ene20=false;
	public static bool ene21=false;
	public static bool ene22=false;
	public static  bool ene23=false;
	public static  bool ene24=false;
	public static  bool ene25=false;
	public static bool ene26=false;
	public static bool ene27=false;
	public static bool ene28=false;
	public static bool ene29=false;
	public static bool ene30=false;
	public static bool ene31=false;
	public static  bool ene32=false;
	public static bool ene33=false;
	public static bool ene34=false;
	public static bool ene35=false;
	public static bool ene36=false;
	public static  bool ene37=false;
	public static bool ene38=false;
	public static bool ene39=false;
	public static bool ene40=false;
	public static int eneseq=0;
	// Time.frameCount of the last Update that ran the two passes; the first Hit_Body each frame runs them.
	static int countedFrame=-1;
	/// <summary>
	/// Prefab spawned when a collider tagged jeeptarget is hit; blast is played at the same moment
	/// through this object's AudioSource.
	/// </summary>
	public GameObject explosionObj;
	int levels;
	/// <summary>
	/// Raised by a jeeptarget hit and cleared again only by Start.
	/// </summary>
	bool levelfour;
	public AudioClip blast;
	/// <summary>
	/// Per-tag tallies that go up by one for each counted frame in which eneN was raised; only
	/// Start sets them back to zero.
	/// </summary>
	public static int enemycount1=0;
	public static int enemycount2=0;
	public static int enemycount3=0;
	public static int enemycount4=0;
	public static int enemycount5=0;
	public static int enemycount6=0;
	public static int enemycount7=0;
	public static int enemycount8=0;
	public static int enemycount9=0;
	public static int enemycount10=0;
	public static int enemycount11=0;
	public static int enemycount12=0;
	public static int enemycount13=0;
	public static int enemycount14=0;
	public static int enemycount15=0;
	public static int enemycount16=0;
	public static int enemycount17=0;
	public static int enemycount18=0;
	public static int enemycount19=0;
	public static int enemycount20=0;
	public static  int enemycount21=0;
	public static int enemycount22=0;
	public static  int enemycount23=0;
	public static int enemycount24=0;
	public static int enemycount25=0;
	public static int enemycount26=0;
	public static int enemycount27=0;
	public static int enemycount28=0;
	public static int enemycount29=0;
	public static int enemycount30=0;
	public static int enemycount31=0;
	public static int enemycount32=0;
	public static int enemycount33=0;
	public static int enemycount34=0;
	public static  int enemycount35=0;
	public static int enemycount36=0;
	public static  int enemycount37=0;
	public static int enemycount38=0;
	public static int enemycount39=0;
	public static int enemycount40=0;
	public GameObject maincamera;
	/// <summary>
	/// The object last matched by a tag block in OnHit; the coroutines read it after their delays,
	/// so a later hit on this instance changes which object they act on.
	/// </summary>
	GameObject obj;
	/// <summary>
	/// Shown by startAni2 three seconds after the walker's death animation begins.
	/// </summary>
	public GameObject text;
	/// <summary>
	/// healtbox is hidden and healthboxbtn shown when a collider tagged health is hit.
	/// </summary>
	public GameObject healtbox;
	public GameObject healthboxbtn;

	/// <summary>
	/// Runs once per instance when it first becomes active. Because the flags and counts are
	/// static, a Hit_Body that starts later in the level zeroes tallies already gathered by the
	/// others.
	/// </summary>
	void Start()
	{
		AudioListener.volume = 1;
		levels=Application.loadedLevel;
		// lvlfailed stops time with timeScale 0, and that global setting survives a scene load, so
		// it is set back to 1 here.
		Time.timeScale = 1;
		ene1=false;
		ene2=false;
		ene3=false;
		ene4=false;
		ene5=false;
		ene6=false;
		ene7=false;
		ene8=false;
		ene9=false;
		ene10=false;
		ene11=false;
		ene12=false;
		ene13=false;
		ene14=false;
		ene15=false;
		ene16=false;
		ene17=false;
		ene18=false;
		ene19=false;
		ene20=false;
		ene21=false;
		ene22=false;
		ene23=false;
		ene24=false;
		ene25=false;
		ene26=false;
		ene27=false;
		ene28=false;
		ene29=false;
		ene30=false;
		ene31=false;
		ene32=false;
		ene33=false;
		ene34=false;
		ene35=false;
		ene36=false;
		ene37=false;
		ene38=false;
		ene39=false;
		ene40=false;
		eneseq=0;
		// -1 never equals Time.frameCount, so the first Update after a load always runs both
		// passes.
		countedFrame=-1;
		levelfour = false;
		enemycount1=0;
		enemycount2=0;
		enemycount3=0;
		enemycount4=0;
		enemycount5=0;
		enemycount6=0;
		enemycount7=0;
		enemycount8=0;
		enemycount9=0;
		enemycount10=0;
		enemycount11=0;
		enemycount12=0;
		enemycount13=0;
		enemycount14=0;
		enemycount15=0;
		enemycount16=0;
		enemycount17=0;
		enemycount18=0;
		enemycount19=0;
		enemycount20=0;
		enemycount21=0;
		enemycount22=0;
		enemycount23=0;
		enemycount24=0;
		enemycount25=0;
		enemycount26=0;
		enemycount27=0;
		enemycount28=0;
		enemycount29=0;
		enemycount30=0;
		enemycount31=0;
		enemycount32=0;
		enemycount33=0;
		enemycount34=0;
		enemycount35=0;
		enemycount36=0;
		enemycount37=0;
		enemycount38=0;
		enemycount39=0;
		enemycount40=0;
	}

	/// <summary>
	/// Damage, hit audio and the base handling run for every hit first; the tag checks come only
	/// after them.
	/// </summary>
	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		// A missing component compares as false in Unity, so a RootObject without Status takes no
		// damage, but the hit still plays audio and runs the tag checks.
		if (RootObject.GetComponent<Status>())
		{
			// transform.forward has length 1, so the force vector's magnitude equals HitForce
			// along the bullet's direction; e.g. HitForce 40 gives a push of length 40. The int
			// overload Random.Range(0, 2) excludes its maximum and passes 0 or 1.
			RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));	
		}
		AddAudio(hit.point);
		base.OnHit (hit, bullet);
		Debug.Log ("hit name is = " + hit.collider.name);
		// Each block fires on its own tag only; Update turns Hit_Head flags into ene flags.
		if (hit.collider.gameObject.tag == "ene1")
		{
			obj=hit.collider.gameObject;
			// This flag is raised before the Status lookup, so it stays set even if that lookup
			// throws.
			ene1 = true;

			// Only colliders tagged eneN reach these blocks; each must carry a Status component.
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			Debug.Log("hit ene1");

		}

		if (hit.collider.gameObject.tag == "ene2")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene2=true;
			Debug.Log ("hit ene2");

		}
		if (hit.collider.gameObject.tag == "ene3")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene3=true;
			Debug.Log ("hit ene3");

		}
		if (hit.collider.gameObject.tag == "ene4")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene4=true;
			Debug.Log ("hit ene4");

		}
		if (hit.collider.gameObject.tag == "ene5")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene5=true;
			Debug.Log ("hit ene5");

		}
		if (hit.collider.gameObject.tag == "ene6")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene6=true;
			Debug.Log ("hit ene6");

		}
		if (hit.collider.gameObject.tag == "ene7")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene7=true;
			Debug.Log ("hit ene7");

		}
		if (hit.collider.gameObject.tag == "ene8")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene8=true;
			Debug.Log ("hit ene8");

		}
		if (hit.collider.gameObject.tag == "ene9")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene9=true;
			Debug.Log ("hit ene9");

		}
		if (hit.collider.gameObject.tag == "ene10")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene10=true;
			Debug.Log ("hit ene10");

		}
		if (hit.collider.gameObject.tag == "ene11")

		{
			obj=hit.collider.gameObject;
			// As with ene1, ene21 and ene31, the flag is raised before the Status lookup. In the
			// other eneN blocks the lookup comes first, so a throw from a missing Status leaves
			// their flag unset.
			ene11=true;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			Debug.Log ("hit ene11");
		}
		if (hit.collider.gameObject.tag == "ene12")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene12=true;
			Debug.Log ("hit ene12");

		}
		if (hit.collider.gameObject.tag == "ene13")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene13=true;
			Debug.Log ("hit ene13");

		}
		if (hit.collider.gameObject.tag == "ene14")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene14=true;
			Debug.Log ("hit ene14");

		}
		if (hit.collider.gameObject.tag == "ene15")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene15=true;
			Debug.Log ("hit ene15");

		}
		if (hit.collider.gameObject.tag == "ene16")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene16=true;
			Debug.Log ("hit ene16");

		}
		if (hit.collider.gameObject.tag == "ene17")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene17=true;
			Debug.Log ("hit ene17");

		}
		if (hit.collider.gameObject.tag == "ene18")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene18=true;
			Debug.Log ("hit ene18");

		}
		if (hit.collider.gameObject.tag == "ene19")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene19=true;
			Debug.Log ("hit ene19");

		}
		if (hit.collider.gameObject.tag == "ene20")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene20=true;
			Debug.Log ("hit ene20");

		}
		if (hit.collider.gameObject.tag == "ene21")

		{
			obj=hit.collider.gameObject;
			ene21=true;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			Debug.Log ("hit ene21");
		}
		if (hit.collider.gameObject.tag == "ene22")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene22=true;
			Debug.Log ("hit ene22");

		}
		if (hit.collider.gameObject.tag == "ene23")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene23=true;
			Debug.Log ("hit ene23");

		}
		if (hit.collider.gameObject.tag == "ene24")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene24=true;
			Debug.Log ("hit ene24");

		}
		if (hit.collider.gameObject.tag == "ene25")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene25=true;
			Debug.Log ("hit ene25");

		}
		if (hit.collider.gameObject.tag == "ene26")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene26=true;
			Debug.Log ("hit ene26");

		}
		if (hit.collider.gameObject.tag == "ene27")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene27=true;
			Debug.Log ("hit ene27");

		}
		if (hit.collider.gameObject.tag == "ene28")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene28=true;
			Debug.Log ("hit ene28");

		}
		if (hit.collider.gameObject.tag == "ene29")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene29=true;
			Debug.Log ("hit ene29");

		}
		if (hit.collider.gameObject.tag == "ene30")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene30=true;
			Debug.Log ("hit ene30");

		}
		if (hit.collider.gameObject.tag == "ene31")

		{
			obj=hit.collider.gameObject;
			ene31=true;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			Debug.Log ("hit ene31");
		}
		if (hit.collider.gameObject.tag == "ene32")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene32=true;
			Debug.Log ("hit ene32");

		}
		if (hit.collider.gameObject.tag == "ene33")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene33=true;
			Debug.Log ("hit ene33");

		}
		if (hit.collider.gameObject.tag == "ene34")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene34=true;
			Debug.Log ("hit ene34");

		}
		if (hit.collider.gameObject.tag == "ene35")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene35=true;
			Debug.Log ("hit ene35");

		}
		if (hit.collider.gameObject.tag == "ene36")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene36=true;
			Debug.Log ("hit ene36");

		}
		if (hit.collider.gameObject.tag == "ene37")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene37=true;
			Debug.Log ("hit ene37");

		}
		if (hit.collider.gameObject.tag == "ene38")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene38=true;
			Debug.Log ("hit ene38");

		}
		if (hit.collider.gameObject.tag == "ene39")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene39=true;
			Debug.Log ("hit ene39");

		}
		if (hit.collider.gameObject.tag == "ene40")

		{
			obj=hit.collider.gameObject;
			if (hit.collider.gameObject.GetComponent<Status>().hp <= 1) {
			}
			ene40=true;
			Debug.Log ("hit ene40");

		}
		// A traffic hit stops the struck object's CharterScript1 at once and fails the level after
		// lvlfailed's two-second wait.
		if (hit.collider.gameObject.tag == "traffic") {
			obj=hit.collider.gameObject;
			// GetComponentInParent searches the object itself first and then its ancestors, so the
			// script may sit on a parent of the collider.
			obj.GetComponentInParent<CharterScript1>().enabled=false;
			// The coroutine is started by its name as a string, so renaming lvlfailed or startAni2
			// means changing these strings too; the compiler does not check them.
			StartCoroutine("lvlfailed");
		}
		if (hit.collider.gameObject.tag == "walkers") {
			obj=hit.collider.gameObject;
			// FindWithTag returns a single active object tagged Bullet, so only that one is
			// destroyed even if several exist.
			Destroy(GameObject.FindWithTag("Bullet"));
			StartCoroutine("startAni2");
		}
		if (hit.collider.gameObject.tag=="jeeptarget") {
				
			// hit.transform is the transform of the collider's rigidbody, or of the collider when
			// it has none, so the explosion appears at that object's pivot rather than at
			// hit.point.
			Instantiate(explosionObj, hit.transform.position, Quaternion.identity);
			levelfour=true;
			// Needs an AudioSource on this same GameObject; GetComponent does not search children
			// or parents.
			GetComponent<AudioSource>().PlayOneShot(blast);
		}
		if (hit.collider.gameObject.tag=="health") {
			print ("health");
			healtbox.SetActive (false);
			healthboxbtn.SetActive (true);
		}
	}

	/// <summary>
	/// The head pass runs before the counting pass, so a head hit seen this frame is counted in
	/// this same frame rather than the next.
	/// </summary>
	void Update()
	{
		// The flags and counts are shared, so the passes run once a frame, not once per Hit_Body.
		if (countedFrame == Time.frameCount)
			return;
		countedFrame = Time.frameCount;
		// Hit_Head.headN is read but never cleared here, so while it stays true, eneN is raised
		// again every frame and enemycountN grows by one per frame; e.g. true for three frames
		// adds 3.
		if (Hit_Head.head1) {
			ene1=true;
			Debug.Log ("hit ene1");
		}

		if (Hit_Head.head2) {
			ene2=true;
			Debug.Log ("hit ene2");
		}
		if (Hit_Head.head3) {
			ene3=true;
			Debug.Log ("hit ene3");
		}
		if (Hit_Head.head4) {
			ene4=true;
			Debug.Log ("hit ene4");
		}
		if (Hit_Head.head5) {
			ene5=true;
			Debug.Log ("hit ene5");
		}
		if (Hit_Head.head6) {
			ene6=true;
			Debug.Log ("hit ene6");
		}
		if (Hit_Head.head7) {
			ene7=true;
			Debug.Log ("hit ene7");
		}
		if (Hit_Head.head8) {
			ene8=true;
			Debug.Log ("hit ene8");
		}
		if (Hit_Head.head9) {
			ene9=true;
			Debug.Log ("hit ene9");
		}
		if (Hit_Head.head10) {
			ene10=true;
			Debug.Log ("hit ene10");
		}
		if (Hit_Head.head11) {
			ene11=true;
			Debug.Log ("hit ene11");
		}
		if (Hit_Head.head12) {
			ene12=true;
			Debug.Log ("hit ene12");
		}
		if (Hit_Head.head13) {
			ene13=true;
			Debug.Log ("hit ene13");
		}
		if (Hit_Head.head14) {
			ene14=true;
			Debug.Log ("hit ene14");
		}
		if (Hit_Head.head15) {
			ene15=true;
			Debug.Log ("hit ene15");
		}
		if (Hit_Head.head16) {
			ene16=true;
			Debug.Log ("hit ene16");
		}
		if (Hit_Head.head17) {
			ene17=true;
			Debug.Log ("hit ene17");
		}
		if (Hit_Head.head18) {
			ene18=true;
			Debug.Log ("hit ene18");
		}
		if (Hit_Head.head19) {
			ene19=true;
			Debug.Log ("hit ene19");
		}
		if (Hit_Head.head20) {
			ene20=true;
			Debug.Log ("hit ene20");
		}
		if (Hit_Head.head21) {
			ene21=true;
			Debug.Log ("hit ene21");
		}
		if (Hit_Head.head22) {
			ene22=true;
			Debug.Log ("hit ene22");
		}
		if (Hit_Head.head23) {
			ene23=true;
			Debug.Log ("hit ene23");
		}
		if (Hit_Head.head24) {
			ene24=true;
			Debug.Log ("hit ene24");
		}
		if (Hit_Head.head25) {
			ene25=true;
			Debug.Log ("hit ene25");
		}
		if (Hit_Head.head26) {
			ene26=true;
			Debug.Log ("hit ene26");
		}
		if (Hit_Head.head27) {
			ene27=true;
			Debug.Log ("hit ene27");
		}
		if (Hit_Head.head28) {
			ene28=true;
			Debug.Log ("hit ene28");
		}
		if (Hit_Head.head29) {
			ene29=true;
			Debug.Log ("hit ene29");
		}
		if (Hit_Head.head30) {
			ene30=true;
			Debug.Log ("hit ene30");
		}
		if (Hit_Head.head31) {
			ene31=true;
			Debug.Log ("hit ene31");
		}
		if (Hit_Head.head32) {
			ene32=true;
			Debug.Log ("hit ene32");
		}
		if (Hit_Head.head33) {
			ene33=true;
			Debug.Log ("hit ene33");
		}
		if (Hit_Head.head34) {
			ene34=true;
			Debug.Log ("hit ene34");
		}
		if (Hit_Head.head35) {
			ene35=true;
			Debug.Log ("hit ene35");
		}
		if (Hit_Head.head36) {
			ene36=true;
			Debug.Log ("hit ene36");
		}
		if (Hit_Head.head37) {
			ene37=true;
			Debug.Log ("hit ene37");
		}
		if (Hit_Head.head38) {
			ene38=true;
			Debug.Log ("hit ene38");
		}
		if (Hit_Head.head39) {
			ene39=true;
			Debug.Log ("hit ene39");
		}
		if (Hit_Head.head40) {
			ene40=true;
			Debug.Log ("hit ene40");
		}
		// Counting pass: each raised flag adds exactly one and is cleared. A flag that OnHit
		// raises after this point waits for the next frame's Update.
		if (ene1) {
			enemycount1+=1;
			ene1=false;
		}
		if (ene2) {
			enemycount2+=1;
			ene2=false;
		}
		if (ene3) {
			enemycount3+=1;
			ene3=false;
		}
		if (ene4) {
			enemycount4+=1;
			ene4=false;
		}
		if (ene5) {
			enemycount5+=1;
			ene5=false;
		}
		if (ene6) {
			enemycount6+=1;
			ene6=false;
		}
		if (ene7) {
			enemycount7+=1;
			ene7=false;
		}
		if (ene8) {
			enemycount8+=1;
			ene8=false;
		}
		if (ene9) {
			enemycount9+=1;
			ene9=false;
		}
		if (ene10) {
			enemycount10+=1;
			ene10=false;
		}
		if (ene11) {
			enemycount11+=1;
			ene11=false;
		}
		if (ene12) {
			enemycount12+=1;
			ene12=false;
		}
		if (ene13) {
			enemycount13+=1;
			ene13=false;
		}
		if (ene14) {
			enemycount14+=1;
			ene14=false;
		}
		if (ene15) {
			enemycount15+=1;
			ene15=false;
		}
		if (ene16) {
			enemycount16+=1;
			ene16=false;
		}
		if (ene17) {
			enemycount17+=1;
			ene17=false;
		}
		if (ene18) {
			enemycount18+=1;
			ene18=false;
		}
		if (ene19) {
			enemycount19+=1;
			ene19=false;
		}
		if (ene20) {
			enemycount20+=1;
			ene20=false;
		}
		if (ene21) {
			enemycount21+=1;
			ene21=false;
		}
		if (ene22) {
			enemycount22+=1;
			ene22=false;
		}
		if (ene23) {
			enemycount23+=1;
			ene23=false;
		}
		if (ene24) {
			enemycount24+=1;
			ene24=false;
		}
		if (ene25) {
			enemycount25+=1;
			ene25=false;
		}
		if (ene26) {
			enemycount26+=1;
			ene26=false;
		}
		if (ene27) {
			enemycount27+=1;
			ene27=false;
		}
		if (ene28) {
			enemycount28+=1;
			ene28=false;
		}
		if (ene29) {
			enemycount29+=1;
			ene29=false;
		}
		if (ene30) {
			enemycount30+=1;
			ene30=false;
		}
		if (ene31) {
			enemycount31+=1;
			ene31=false;
		}
		if (ene32) {
			enemycount32+=1;
			ene32=false;
		}
		if (ene33) {
			enemycount33+=1;
			ene33=false;
		}
		if (ene34) {
			enemycount34+=1;
			ene34=false;
		}
		if (ene35) {
			enemycount35+=1;
			ene35=false;
		}
		if (ene36) {
			enemycount36+=1;
			ene36=false;
		}
		if (ene37) {
			enemycount37+=1;
			ene37=false;
		}
		if (ene38) {
			enemycount38+=1;
			ene38=false;
		}
		if (ene39) {
			enemycount39+=1;
			ene39=false;
		}
		if (ene40) {
			enemycount40+=1;
			ene40=false;
		}
	}
	/// <summary>
	/// Waits 0.7 seconds of scaled time, then plays walk on obj while its charterscript2 is enabled
	/// and attack otherwise; obj is read only after the wait.
	/// </summary>
	IEnumerator startAni()
	{
		yield return  new WaitForSeconds(0.7f);
		if (obj.GetComponent<charterscript2> ().enabled) {
			obj.GetComponent<Animation> ().Play ("walk");
		} else {
			obj.GetComponent<Animation> ().Play ("attack");
		}

	}
	/// <summary>
	/// The wait counts scaled time, so timeScale is zeroed only after it. Zeroing it first would
	/// keep WaitForSeconds from ever finishing. Start restores 1 on the next load.
	/// </summary>
	IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds(2);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		// GetChild takes a sibling index under the object tagged ui, so reordering that hierarchy
		// changes which objects are hidden; an index past the last child throws.
		GameObject.FindWithTag ("ui").transform.GetChild (6).gameObject.SetActive (false);
		GameObject.FindWithTag ("ui").transform.GetChild (35).GetChild (0).gameObject.SetActive (false);
		Time.timeScale = 0;
	}
	/// <summary>
	/// Takes 3.2 seconds in all: after 0.2 seconds the walker stops and crossfades to death, and 3
	/// seconds later the text and the failed dialog appear. Unlike lvlfailed, it leaves timeScale
	/// unchanged.
	/// </summary>
	IEnumerator startAni2()
	{
		yield return  new WaitForSeconds(0.2f);
		// obj is read only after the first wait, so a second tagged hit by this instance within
		// 0.2 seconds points both calls at the newer object.
		obj.GetComponentInParent<CharterScript1> ().enabled = false;
		obj.GetComponentInParent<Animation> () .CrossFade ("death");
		yield return new WaitForSeconds (3);
		text.SetActive (true);
		GameObject.FindWithTag ("ui").transform.GetChild (35).GetChild (0).gameObject.SetActive (false);
		GameObject.FindWithTag ("ui").transform.GetChild (6).gameObject.SetActive (false);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
	}
}
