/*
 * Drives up to forty enemy objects assigned in the inspector from the player's side of a scripted
 * shooting sequence. Each frame, while isShootingScene is true, Update aims every present enemy's
 * LookAtTarget at this object. It also switches each enemy between its charterscript2 and
 * charterstop components based on the per-enemy distances read from distanceMeter. A stop
 * threshold, a resume threshold five units further out, and one checkN latch per enemy make each
 * switch happen once per crossing. Trigger contacts start one of two timed dialogue coroutines or
 * a delayed success dialog. CharacterController hits on named cubes end the shooting phase and
 * stop a set of enemies that depends on the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playerControll : MonoBehaviour
{

    
    /// <summary>
    /// Enemy slots filled in the inspector, and any of them may be left empty. Update and
    /// OnControllerColliderHit test each slot with Unity's implicit bool conversion, which is false
    /// both for an unassigned reference and for a destroyed object. The slot number decides
    /// behaviour in a pattern that repeats every ten slots. Slots ending in 1–2, in 3–4 or 9–0, and
    /// in 5–8 differ in where their LookAtTarget sits, in their stop and resume distances, and in
    /// whether they crossfade run and walk clips.
    /// </summary>
    public GameObject ene1;
    public GameObject ene2;
    public GameObject ene3;
    public GameObject ene4;
    public GameObject ene5;
    public GameObject ene6;
    public GameObject ene7;
    public GameObject ene8;
    public GameObject ene9;
    public GameObject ene10;
    public GameObject ene11;
    public GameObject ene12;
    public GameObject ene13;
    public GameObject ene14;
    public GameObject ene15;
    public GameObject ene16;
    public GameObject ene17;
    public GameObject ene18;
    public GameObject ene19;
    public GameObject ene20;
    public GameObject ene21;
    public GameObject ene22;
    public GameObject ene23;
    public GameObject ene24;
    public GameObject ene25;
    public GameObject ene26;
    public GameObject ene27;
    public GameObject ene28;
    public GameObject ene29;
    public GameObject ene30;
    public GameObject ene31;
    public GameObject ene32;
    public GameObject ene33;
    public GameObject ene34;
    public GameObject ene35;
    public GameObject ene36;
    public GameObject ene37;
    public GameObject ene38;
    public GameObject ene39;
    public GameObject ene40;
    /// <summary>
    /// Gates all per-frame work in Update. It is public, so the inspector shows it, but Start sets
    /// it to true whatever value was serialized, and OnControllerColliderHit is the only place in
    /// this class that sets it to false.
    /// </summary>
    public bool isShootingScene;

    /// <summary>
    /// One latch per enemy slot, numbered like eneN. True lets the stop pass in Update fire for
    /// that enemy, and false lets the resume pass fire. The flag flips in the same block that does
    /// the component switch, so crossing a distance threshold issues the toggles once instead of on
    /// every frame the enemy stays past it.
    /// </summary>
    bool check1 = true;
    bool check2 = true;
    bool check3 = true;
    bool check4 = true;
    bool check5 = true;
    bool check6 = true;
    bool check7 = true;
    bool check8 = true;
    bool check9 = true;
    bool check10 = true;
    bool check11 = true;
    bool check12 = true;
    bool check13 = true;
    bool check14 = true;
    bool check15 = true;
    bool check16 = true;
    bool check17 = true;
    bool check18 = true;
    bool check19 = true;
    bool check20 = true;
    bool check21 = true;
    bool check22 = true;
    bool check23 = true;
    bool check24 = true;
    bool check25 = true;
    bool check26 = true;
    bool check27 = true;
    bool check28 = true;
    bool check29 = true;
    bool check30 = true;
    bool check31 = true;
    bool check32 = true;
    bool check33 = true;
    bool check34 = true;
    bool check35 = true;
    bool check36 = true;
    bool check37 = true;
    bool check38 = true;
    bool check39 = true;
    bool check40 = true;


    // Use this for initialization
    void Start()
    {
        // Overrides the serialized value so the shooting behaviour in Update is active from the
        // first frame; within this class, only a CharacterController hit on a HitCube turns it off
        // again.
        isShootingScene = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Logs check25 once per frame whether or not isShootingScene is set. Because this runs
        // before the passes below, the console shows each change to check25 one frame after it
        // happens.
        print(this.check25 + " Enemy 25");

        // Targeting and both distance passes are skipped once this is false. Enemies then keep
        // whatever component states and LookAtTarget targets they had on the last frame it was
        // true.
        if (isShootingScene)
        {
            // Re-aims every present enemy's LookAtTarget at this transform on every frame. The
            // component sits in a different place per slot: child index 5 for slots ending in 1 or
            // 2, child index 0 for slots ending in 3, 4, 9 or 0, and the enemy root for slots
            // ending in 5 to 8. Each enemy's hierarchy must match that layout. GetChild throws for
            // a missing index, and GetComponent returns null for a missing component, which makes
            // the target assignment throw.
            if (ene1)
            {
                ene1.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene2)
            {
                ene2.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene3)
            {
                // Slots 3 and 4 read child 0, not child 5, so reordering children in these enemies
                // changes which object receives the target.
                ene3.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene4)
            {
                ene4.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene5)
            {
                // Slots 5 to 8 carry LookAtTarget on the enemy root itself. For ene6, that root
                // component is also the one OnControllerColliderHit enables in scene 4.
                ene5.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene6)
            {
                ene6.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene7)
            {
                ene7.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene8)
            {
                ene8.GetComponent<LookAtTarget>().target = transform;
            }

            // Slots 9 and 10 use the same child-0 layout as 3 and 4. From here, the layout of
            // slots 1 to 10 repeats unchanged for 11–20, 21–30 and 31–40.
            if (ene9)
            {
                ene9.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene10)
            {
                ene10.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene11)
            {
                // Slots 11 and 12 follow slots 1 and 2: their LookAtTarget is on child index 5.
                ene11.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene12)
            {
                ene12.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene13)
            {
                ene13.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene14)
            {
                ene14.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene15)
            {
                ene15.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene16)
            {
                ene16.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene17)
            {
                ene17.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene18)
            {
                ene18.GetComponent<LookAtTarget>().target = transform;
            }

            if (ene19)
            {
                // Third block of ten, with the same child indexes as the first: 0 for 19 and 20,
                // then 5 for 21 and 22.
                ene19.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene20)
            {
                ene20.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene21)
            {
                ene21.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene22)
            {
                ene22.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene23)
            {
                ene23.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene24)
            {
                ene24.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene25)
            {
                ene25.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene26)
            {
                ene26.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene27)
            {
                ene27.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene28)
            {
                ene28.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene29)
            {
                // Fourth block of ten starts at slots 29 and 30, again child 0.
                ene29.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene30)
            {
                ene30.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene31)
            {
                ene31.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene32)
            {
                ene32.transform.GetChild(5).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene33)
            {
                ene33.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene34)
            {
                ene34.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene35)
            {
                ene35.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene36)
            {
                ene36.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene37)
            {
                ene37.GetComponent<LookAtTarget>().target = transform;
            }
            if (ene38)
            {
                ene38.GetComponent<LookAtTarget>().target = transform;
            }

            if (ene39)
            {
                // Slots 39 and 40 close the last block, again with LookAtTarget on child 0.
                ene39.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }
            if (ene40)
            {
                ene40.transform.GetChild(0).GetComponent<LookAtTarget>().target = transform;
            }






            // Stop pass. When an enemy's distance falls to its stop threshold while its latch is
            // still true, the latch is cleared and control moves from charterscript2 to
            // charterstop. Thresholds by slot ending are 35 for 1–2, 45 for 3–4 and 9–0, and 25
            // for 5–8. For example, with distance1 at 36 nothing happens. At 35 the switch fires
            // once and check1 stays false, so later frames at 30 or 20 change nothing more.
            if (distanceMeter.distance1 <= 35 && check1 && ene1)
            {
                // The latch is cleared in the same block as the toggles, so this block cannot fire
                // again until the resume pass sets check1 back to true.
                check1 = false;
                // Both components must be present on the enemy root. GetComponent returns null for
                // a missing one, and the enabled assignment would then throw and abort the rest of
                // this frame's Update.
                ene1.GetComponent<charterscript2>().enabled = false;
                ene1.GetComponent<charterstop>().enabled = true;
            }
            // Slot 2 uses the same 35 stop distance as slot 1; its resume distance below is 40.
            if (distanceMeter.distance2 <= 35 && check2 && ene2)
            {
                check2 = false;
                ene2.GetComponent<charterscript2>().enabled = false;
                ene2.GetComponent<charterstop>().enabled = true;
            }
            // Slots 3 and 4 stop further out, at 45, and resume only at 50.
            if (distanceMeter.distance3 <= 45 && check3 && ene3)
            {
                check3 = false;
                ene3.GetComponent<charterscript2>().enabled = false;
                ene3.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance4 <= 45 && check4 && ene4)
            {
                check4 = false;
                ene4.GetComponent<charterscript2>().enabled = false;
                ene4.GetComponent<charterstop>().enabled = true;
            }
            // Slots 5 to 8 stop closest, at 25. They also crossfade their Animation into the run
            // clip, so the visible clip changes together with the component switch.
            if (distanceMeter.distance5 <= 25 && check5 && ene5)
            {
                check5 = false;
                ene5.GetComponent<charterscript2>().enabled = false;
                ene5.GetComponent<charterstop>().enabled = true;
                // Only slots ending in 5 to 8 change animation in this pass; the other groups
                // switch components only.
                ene5.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance6 <= 25 && check6 && ene6)
            {
                check6 = false;
                ene6.GetComponent<charterscript2>().enabled = false;
                ene6.GetComponent<charterstop>().enabled = true;
                ene6.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance7 <= 25 && check7 && ene7)
            {
                check7 = false;
                ene7.GetComponent<charterscript2>().enabled = false;
                ene7.GetComponent<charterstop>().enabled = true;
                ene7.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance8 <= 25 && check8 && ene8)
            {
                check8 = false;
                ene8.GetComponent<charterscript2>().enabled = false;
                ene8.GetComponent<charterstop>().enabled = true;
                ene8.GetComponent<Animation>().CrossFade("run");
            }

            // Slots 9 and 10 share the 45 stop distance of slots 3 and 4.
            if (distanceMeter.distance9 <= 45 && check9 && ene9)
            {
                check9 = false;
                ene9.GetComponent<charterscript2>().enabled = false;
                ene9.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance10 <= 45 && check10 && ene10)
            {
                check10 = false;
                ene10.GetComponent<charterscript2>().enabled = false;
                ene10.GetComponent<charterstop>().enabled = true;
            }
            // Slots 11 to 20 repeat the thresholds of 1 to 10 exactly, as do 21 to 30 and 31 to
            // 40.
            if (distanceMeter.distance11 <= 35 && check11 && ene11)
            {
                check11 = false;
                ene11.GetComponent<charterscript2>().enabled = false;
                ene11.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance12 <= 35 && check12 && ene12)
            {
                check12 = false;
                ene12.GetComponent<charterscript2>().enabled = false;
                ene12.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance13 <= 45 && check13 && ene13)
            {
                check13 = false;
                ene13.GetComponent<charterscript2>().enabled = false;
                ene13.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance14 <= 45 && check14 && ene14)
            {
                check14 = false;
                ene14.GetComponent<charterscript2>().enabled = false;
                ene14.GetComponent<charterstop>().enabled = true;
            }
            // Slots 15 to 18 repeat the 25 stop distance and run crossfade of slots 5 to 8.
            if (distanceMeter.distance15 <= 25 && check15 && ene15)
            {
                check15 = false;
                ene15.GetComponent<charterscript2>().enabled = false;
                ene15.GetComponent<charterstop>().enabled = true;
                ene15.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance16 <= 25 && check16 && ene16)
            {
                check16 = false;
                ene16.GetComponent<charterscript2>().enabled = false;
                ene16.GetComponent<charterstop>().enabled = true;
                ene16.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance17 <= 25 && check17 && ene17)
            {
                check17 = false;
                ene17.GetComponent<charterscript2>().enabled = false;
                ene17.GetComponent<charterstop>().enabled = true;
                ene17.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance18 <= 25 && check18 && ene18)
            {
                check18 = false;
                ene18.GetComponent<charterscript2>().enabled = false;
                ene18.GetComponent<charterstop>().enabled = true;
                ene18.GetComponent<Animation>().CrossFade("run");
            }

            // Slots 19 and 20 stop at 45, like 9 and 10.
            if (distanceMeter.distance19 <= 45 && check19 && ene19)
            {
                check19 = false;
                ene19.GetComponent<charterscript2>().enabled = false;
                ene19.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance20 <= 45 && check20 && ene20)
            {
                check20 = false;
                ene20.GetComponent<charterscript2>().enabled = false;
                ene20.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance21 <= 35 && check21 && ene21)
            {
                check21 = false;
                ene21.GetComponent<charterscript2>().enabled = false;
                ene21.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance22 <= 35 && check22 && ene22)
            {
                check22 = false;
                ene22.GetComponent<charterscript2>().enabled = false;
                ene22.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance23 <= 45 && check23 && ene23)
            {
                check23 = false;
                ene23.GetComponent<charterscript2>().enabled = false;
                ene23.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance24 <= 45 && check24 && ene24)
            {
                check24 = false;
                ene24.GetComponent<charterscript2>().enabled = false;
                ene24.GetComponent<charterstop>().enabled = true;
            }
            // ene25 is the slot whose latch Update logs. Its stop at 25 shows up one frame later
            // in the console as check25 turning False.
            if (distanceMeter.distance25 <= 25 && check25 && ene25)
            {
                check25 = false;
                ene25.GetComponent<charterscript2>().enabled = false;
                ene25.GetComponent<charterstop>().enabled = true;
                ene25.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance26 <= 25 && check26 && ene26)
            {
                check26 = false;
                ene26.GetComponent<charterscript2>().enabled = false;
                ene26.GetComponent<charterstop>().enabled = true;
                ene26.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance27 <= 25 && check27 && ene27)
            {
                check27 = false;
                ene27.GetComponent<charterscript2>().enabled = false;
                ene27.GetComponent<charterstop>().enabled = true;
                ene27.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance28 <= 25 && check28 && ene28)
            {
                check28 = false;
                ene28.GetComponent<charterscript2>().enabled = false;
                ene28.GetComponent<charterstop>().enabled = true;
                ene28.GetComponent<Animation>().CrossFade("run");
            }

            // Fourth block: slots 29 to 38 repeat the pattern of slots 9 to 18.
            if (distanceMeter.distance29 <= 45 && check29 && ene29)
            {
                check29 = false;
                ene29.GetComponent<charterscript2>().enabled = false;
                ene29.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance30 <= 45 && check30 && ene30)
            {
                check30 = false;
                ene30.GetComponent<charterscript2>().enabled = false;
                ene30.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance31 <= 35 && check31 && ene31)
            {
                check31 = false;
                ene31.GetComponent<charterscript2>().enabled = false;
                ene31.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance32 <= 35 && check32 && ene32)
            {
                check32 = false;
                ene32.GetComponent<charterscript2>().enabled = false;
                ene32.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance33 <= 45 && check33 && ene33)
            {
                check33 = false;
                ene33.GetComponent<charterscript2>().enabled = false;
                ene33.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance34 <= 45 && check34 && ene34)
            {
                check34 = false;
                ene34.GetComponent<charterscript2>().enabled = false;
                ene34.GetComponent<charterstop>().enabled = true;
            }
            // Slots 35 to 38 again stop at 25 and crossfade to run.
            if (distanceMeter.distance35 <= 25 && check35 && ene35)
            {
                check35 = false;
                ene35.GetComponent<charterscript2>().enabled = false;
                ene35.GetComponent<charterstop>().enabled = true;
                ene35.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance36 <= 25 && check36 && ene36)
            {
                check36 = false;
                ene36.GetComponent<charterscript2>().enabled = false;
                ene36.GetComponent<charterstop>().enabled = true;
                ene36.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance37 <= 25 && check37 && ene37)
            {
                check37 = false;
                ene37.GetComponent<charterscript2>().enabled = false;
                ene37.GetComponent<charterstop>().enabled = true;
                ene37.GetComponent<Animation>().CrossFade("run");
            }
            if (distanceMeter.distance38 <= 25 && check38 && ene38)
            {
                check38 = false;
                ene38.GetComponent<charterscript2>().enabled = false;
                ene38.GetComponent<charterstop>().enabled = true;
                ene38.GetComponent<Animation>().CrossFade("run");
            }

            // Slots 39 and 40 stop at 45, the last entries of the stop pass.
            if (distanceMeter.distance39 <= 45 && check39 && ene39)
            {
                check39 = false;
                ene39.GetComponent<charterscript2>().enabled = false;
                ene39.GetComponent<charterstop>().enabled = true;
            }
            if (distanceMeter.distance40 <= 45 && check40 && ene40)
            {
                check40 = false;
                ene40.GetComponent<charterscript2>().enabled = false;
                ene40.GetComponent<charterstop>().enabled = true;
            }

            //------------------------------------------------------------------------


            if (distanceMeter.distance1 >= 40 && !check1 && ene1)
            {
                // Resume pass. Once a stopped enemy's distance climbs to its resume threshold,
                // five units beyond its stop threshold, the latch is set again and charterscript2
                // takes over from charterstop. The enemy's gunparticles component and AudioSource
                // are also switched off. The five-unit gap keeps an enemy hovering near the
                // boundary from toggling every frame. For example, ene1 stopped at 35 stays
                // stopped at 37 or 39 and resumes only at 40.
                check1 = true;
                ene1.GetComponent<charterscript2>().enabled = true;
                ene1.GetComponent<charterstop>().enabled = false;
                // The particle component's number is one below the slot: ene1 uses gunparticles,
                // ene2 uses gunparticles1, and so on up to ene40 with gunparticles39. Each enemy
                // must carry its matching type, because GetComponent returns null for any other
                // and the enabled assignment would then throw.
                ene1.gameObject.GetComponent<gunparticles>().enabled = false;
                // Sound is silenced by disabling the AudioSource. This pass only switches
                // particles and audio off. Within this class, the only place that turns a
                // gunparticles component back on is the scene-4 HitCube 2 branch for ene6.
                ene1.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // Slot 2 resumes at 40 and switches off gunparticles1, following the one-below
            // numbering.
            if (distanceMeter.distance2 >= 40 && !check2 && ene2)
            {
                check2 = true;
                ene2.GetComponent<charterscript2>().enabled = true;
                ene2.GetComponent<charterstop>().enabled = false;
                ene2.gameObject.GetComponent<gunparticles1>().enabled = false;
                ene2.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // Slots 3 and 4 resume at 50, so there is a 45-to-50 band where they stay in whichever
            // state they last entered.
            if (distanceMeter.distance3 >= 50 && !check3 && ene3)
            {
                check3 = true;
                ene3.GetComponent<charterscript2>().enabled = true;
                ene3.GetComponent<charterstop>().enabled = false;
                ene3.gameObject.GetComponent<gunparticles2>().enabled = false;
                ene3.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance4 >= 50 && !check4 && ene4)
            {
                check4 = true;
                ene4.GetComponent<charterscript2>().enabled = true;
                ene4.GetComponent<charterstop>().enabled = false;
                ene4.gameObject.GetComponent<gunparticles3>().enabled = false;
                ene4.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // Slots 5 to 8 resume at 30 and crossfade back to walk, undoing the run clip chosen in
            // the stop pass. For example, ene5 stopped at 25 stays on run at 28 and returns to
            // walk at 30.
            if (distanceMeter.distance5 >= 30 && !check5 && ene5)
            {
                check5 = true;
                ene5.GetComponent<charterscript2>().enabled = true;
                ene5.GetComponent<charterstop>().enabled = false;
                ene5.gameObject.GetComponent<gunparticles4>().enabled = false;
                ene5.gameObject.GetComponent<AudioSource>().enabled = false;
                // The walk crossfade happens after the component switch in the same frame, so the
                // clip changes together with control moving back to charterscript2.
                ene5.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance6 >= 30 && !check6 && ene6)
            {
                check6 = true;
                ene6.GetComponent<charterscript2>().enabled = true;
                ene6.GetComponent<charterstop>().enabled = false;
                ene6.gameObject.GetComponent<gunparticles5>().enabled = false;
                ene6.gameObject.GetComponent<AudioSource>().enabled = false;
                ene6.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance7 >= 30 && !check7 && ene7)
            {
                check7 = true;
                ene7.GetComponent<charterscript2>().enabled = true;
                ene7.GetComponent<charterstop>().enabled = false;
                ene7.gameObject.GetComponent<gunparticles6>().enabled = false;
                ene7.gameObject.GetComponent<AudioSource>().enabled = false;
                ene7.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance8 >= 30 && !check8 && ene8)
            {
                check8 = true;
                ene8.GetComponent<charterscript2>().enabled = true;
                ene8.GetComponent<charterstop>().enabled = false;
                ene8.gameObject.GetComponent<gunparticles7>().enabled = false;
                ene8.gameObject.GetComponent<AudioSource>().enabled = false;
                ene8.GetComponent<Animation>().CrossFade("walk");
            }

            // Slots 9 and 10 resume at 50, like 3 and 4, and switch off gunparticles8 and
            // gunparticles9.
            if (distanceMeter.distance9 >= 50 && !check9 && ene9)
            {
                check9 = true;
                ene9.GetComponent<charterscript2>().enabled = true;
                ene9.GetComponent<charterstop>().enabled = false;
                ene9.gameObject.GetComponent<gunparticles8>().enabled = false;
                ene9.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance10 >= 50 && !check10 && ene10)
            {
                check10 = true;
                ene10.GetComponent<charterscript2>().enabled = true;
                ene10.GetComponent<charterstop>().enabled = false;
                ene10.gameObject.GetComponent<gunparticles9>().enabled = false;
                ene10.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // Slots 11 and 12 resume at 40 like slots 1 and 2, and their particle types are
            // gunparticles10 and gunparticles11.
            if (distanceMeter.distance11 >= 40 && !check11 && ene11)
            {
                check11 = true;
                ene11.GetComponent<charterscript2>().enabled = true;
                ene11.GetComponent<charterstop>().enabled = false;
                ene11.gameObject.GetComponent<gunparticles10>().enabled = false;
                ene11.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance12 >= 40 && !check12 && ene12)
            {
                check12 = true;
                ene12.GetComponent<charterscript2>().enabled = true;
                ene12.GetComponent<charterstop>().enabled = false;
                ene12.gameObject.GetComponent<gunparticles11>().enabled = false;
                ene12.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance13 >= 50 && !check13 && ene13)
            {
                check13 = true;
                ene13.GetComponent<charterscript2>().enabled = true;
                ene13.GetComponent<charterstop>().enabled = false;
                ene13.gameObject.GetComponent<gunparticles12>().enabled = false;
                ene13.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance14 >= 50 && !check14 && ene14)
            {
                check14 = true;
                ene14.GetComponent<charterscript2>().enabled = true;
                ene14.GetComponent<charterstop>().enabled = false;
                ene14.gameObject.GetComponent<gunparticles13>().enabled = false;
                ene14.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // Slots 15 to 18 resume at 30 with a walk crossfade, like 5 to 8.
            if (distanceMeter.distance15 >= 30 && !check15 && ene15)
            {
                check15 = true;
                ene15.GetComponent<charterscript2>().enabled = true;
                ene15.GetComponent<charterstop>().enabled = false;
                ene15.gameObject.GetComponent<gunparticles14>().enabled = false;
                ene15.gameObject.GetComponent<AudioSource>().enabled = false;
                ene15.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance16 >= 30 && !check16 && ene16)
            {
                check16 = true;
                ene16.GetComponent<charterscript2>().enabled = true;
                ene16.GetComponent<charterstop>().enabled = false;
                ene16.gameObject.GetComponent<gunparticles15>().enabled = false;
                ene16.gameObject.GetComponent<AudioSource>().enabled = false;
                ene16.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance17 >= 30 && !check17 && ene17)
            {
                check17 = true;
                ene17.GetComponent<charterscript2>().enabled = true;
                ene17.GetComponent<charterstop>().enabled = false;
                ene17.gameObject.GetComponent<gunparticles16>().enabled = false;
                ene17.gameObject.GetComponent<AudioSource>().enabled = false;
                ene17.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance18 >= 30 && !check18 && ene18)
            {
                check18 = true;
                ene18.GetComponent<charterscript2>().enabled = true;
                ene18.GetComponent<charterstop>().enabled = false;
                ene18.gameObject.GetComponent<gunparticles17>().enabled = false;
                ene18.gameObject.GetComponent<AudioSource>().enabled = false;
                ene18.GetComponent<Animation>().CrossFade("walk");
            }

            // Slots 19 and 20 resume at 50 and switch off gunparticles18 and gunparticles19.
            if (distanceMeter.distance19 >= 50 && !check19 && ene19)
            {
                check19 = true;
                ene19.GetComponent<charterscript2>().enabled = true;
                ene19.GetComponent<charterstop>().enabled = false;
                ene19.gameObject.GetComponent<gunparticles18>().enabled = false;
                ene19.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance20 >= 50 && !check20 && ene20)
            {
                check20 = true;
                ene20.GetComponent<charterscript2>().enabled = true;
                ene20.GetComponent<charterstop>().enabled = false;
                ene20.gameObject.GetComponent<gunparticles19>().enabled = false;
                ene20.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance21 >= 40 && !check21 && ene21)
            {
                check21 = true;
                ene21.GetComponent<charterscript2>().enabled = true;
                ene21.GetComponent<charterstop>().enabled = false;
                ene21.gameObject.GetComponent<gunparticles20>().enabled = false;
                ene21.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance22 >= 40 && !check22 && ene22)
            {
                check22 = true;
                ene22.GetComponent<charterscript2>().enabled = true;
                ene22.GetComponent<charterstop>().enabled = false;
                ene22.gameObject.GetComponent<gunparticles21>().enabled = false;
                ene22.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance23 >= 50 && !check23 && ene23)
            {
                check23 = true;
                ene23.GetComponent<charterscript2>().enabled = true;
                ene23.GetComponent<charterstop>().enabled = false;
                ene23.gameObject.GetComponent<gunparticles22>().enabled = false;
                ene23.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance24 >= 50 && !check24 && ene24)
            {
                check24 = true;
                ene24.GetComponent<charterscript2>().enabled = true;
                ene24.GetComponent<charterstop>().enabled = false;
                ene24.gameObject.GetComponent<gunparticles23>().enabled = false;
                ene24.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            // For ene25, a distance25 sequence of 26, 25, 28, 30 over four frames stops the enemy
            // on the second frame and resumes it on the fourth. Because of the one-frame lag in
            // the log, check25 prints True, True, False, False, then True on the following frame.
            if (distanceMeter.distance25 >= 30 && !check25 && ene25)
            {
                check25 = true;
                ene25.GetComponent<charterscript2>().enabled = true;
                ene25.GetComponent<charterstop>().enabled = false;
                ene25.gameObject.GetComponent<gunparticles24>().enabled = false;
                ene25.gameObject.GetComponent<AudioSource>().enabled = false;
                ene25.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance26 >= 30 && !check26 && ene26)
            {
                check26 = true;
                ene26.GetComponent<charterscript2>().enabled = true;
                ene26.GetComponent<charterstop>().enabled = false;
                ene26.gameObject.GetComponent<gunparticles25>().enabled = false;
                ene26.gameObject.GetComponent<AudioSource>().enabled = false;
                ene26.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance27 >= 30 && !check27 && ene27)
            {
                check27 = true;
                ene27.GetComponent<charterscript2>().enabled = true;
                ene27.GetComponent<charterstop>().enabled = false;
                ene27.gameObject.GetComponent<gunparticles26>().enabled = false;
                ene27.gameObject.GetComponent<AudioSource>().enabled = false;
                ene27.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance28 >= 30 && !check28 && ene28)
            {
                check28 = true;
                ene28.GetComponent<charterscript2>().enabled = true;
                ene28.GetComponent<charterstop>().enabled = false;
                ene28.gameObject.GetComponent<gunparticles27>().enabled = false;
                ene28.gameObject.GetComponent<AudioSource>().enabled = false;
                ene28.GetComponent<Animation>().CrossFade("walk");
            }

            // Slots 29 to 38 repeat the resume thresholds of 9 to 18: 50, then 40, then 30 with
            // walk.
            if (distanceMeter.distance29 >= 50 && !check29 && ene29)
            {
                check29 = true;
                ene29.GetComponent<charterscript2>().enabled = true;
                ene29.GetComponent<charterstop>().enabled = false;
                ene29.gameObject.GetComponent<gunparticles28>().enabled = false;
                ene29.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance30 >= 50 && !check30 && ene30)
            {
                check30 = true;
                ene30.GetComponent<charterscript2>().enabled = true;
                ene30.GetComponent<charterstop>().enabled = false;
                ene30.gameObject.GetComponent<gunparticles29>().enabled = false;
                ene30.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance31 >= 40 && !check31 && ene31)
            {
                check31 = true;
                ene31.GetComponent<charterscript2>().enabled = true;
                ene31.GetComponent<charterstop>().enabled = false;
                ene31.gameObject.GetComponent<gunparticles30>().enabled = false;
                ene31.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance32 >= 40 && !check32 && ene32)
            {
                check32 = true;
                ene32.GetComponent<charterscript2>().enabled = true;
                ene32.GetComponent<charterstop>().enabled = false;
                ene32.gameObject.GetComponent<gunparticles31>().enabled = false;
                ene32.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance33 >= 50 && !check33 && ene33)
            {
                check33 = true;
                ene33.GetComponent<charterscript2>().enabled = true;
                ene33.GetComponent<charterstop>().enabled = false;
                ene33.gameObject.GetComponent<gunparticles32>().enabled = false;
                ene33.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance34 >= 50 && !check34 && ene34)
            {
                check34 = true;
                ene34.GetComponent<charterscript2>().enabled = true;
                ene34.GetComponent<charterstop>().enabled = false;
                ene34.gameObject.GetComponent<gunparticles33>().enabled = false;
                ene34.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance35 >= 30 && !check35 && ene35)
            {
                check35 = true;
                ene35.GetComponent<charterscript2>().enabled = true;
                ene35.GetComponent<charterstop>().enabled = false;
                ene35.gameObject.GetComponent<gunparticles34>().enabled = false;
                ene35.gameObject.GetComponent<AudioSource>().enabled = false;
                ene35.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance36 >= 30 && !check36 && ene36)
            {
                check36 = true;
                ene36.GetComponent<charterscript2>().enabled = true;
                ene36.GetComponent<charterstop>().enabled = false;
                ene36.gameObject.GetComponent<gunparticles35>().enabled = false;
                ene36.gameObject.GetComponent<AudioSource>().enabled = false;
                ene36.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance37 >= 30 && !check37 && ene37)
            {
                check37 = true;
                ene37.GetComponent<charterscript2>().enabled = true;
                ene37.GetComponent<charterstop>().enabled = false;
                ene37.gameObject.GetComponent<gunparticles36>().enabled = false;
                ene37.gameObject.GetComponent<AudioSource>().enabled = false;
                ene37.GetComponent<Animation>().CrossFade("walk");
            }
            if (distanceMeter.distance38 >= 30 && !check38 && ene38)
            {
                check38 = true;
                ene38.GetComponent<charterscript2>().enabled = true;
                ene38.GetComponent<charterstop>().enabled = false;
                ene38.gameObject.GetComponent<gunparticles37>().enabled = false;
                ene38.gameObject.GetComponent<AudioSource>().enabled = false;
                ene38.GetComponent<Animation>().CrossFade("walk");
            }

            // Slots 39 and 40 resume at 50 and switch off the last two particle types,
            // gunparticles38 and gunparticles39.
            if (distanceMeter.distance39 >= 50 && !check39 && ene39)
            {
                check39 = true;
                ene39.GetComponent<charterscript2>().enabled = true;
                ene39.GetComponent<charterstop>().enabled = false;
                ene39.gameObject.GetComponent<gunparticles38>().enabled = false;
                ene39.gameObject.GetComponent<AudioSource>().enabled = false;
            }
            if (distanceMeter.distance40 >= 50 && !check40 && ene40)
            {
                check40 = true;
                ene40.GetComponent<charterscript2>().enabled = true;
                ene40.GetComponent<charterstop>().enabled = false;
                ene40.gameObject.GetComponent<gunparticles39>().enabled = false;
                ene40.gameObject.GetComponent<AudioSource>().enabled = false;
            }





        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.GetComponent<Collider>().tag == "HitCube")
        {
        }
    }
    /// <summary>
    /// Unity calls this when this object enters a trigger collider. The entered object's tag picks
    /// one of three actions, and each branch first deactivates the trigger object so the same
    /// trigger cannot fire again while it stays inactive.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Collider>().tag == "indi")
        {
            // Deactivating the trigger makes this a one-time cutscene start. A trigger left active
            // would start a new copy of the coroutine on each entry, and the copies would run side
            // by side.
            col.GetComponent<Collider>().gameObject.SetActive(false);
            // Radar is switched off on this object for the cutscene, and nothing in this class
            // enables it again.
            transform.GetComponent<RadarSystem>().enabled = false;
            // Dialogue setup: ene1 and ene7 are shown, and ene3 to ene6 are hidden. None of these
            // slots is null-checked here, so all six must be assigned in any scene that has an
            // indi trigger. The coroutine also uses ene1 and ene2, which must have Animation
            // components.
            ene1.SetActive(true);
            ene7.SetActive(true);
            ene3.SetActive(false);
            ene4.SetActive(false);
            ene5.SetActive(false);
            ene6.SetActive(false);
            // Stops rendering the skinned mesh on this object's child at index 1 without
            // deactivating that child, so it stays in the hierarchy.
            transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled = false;
            // Needs an active object tagged MainCamera; FindWithTag returns null otherwise and
            // this call throws. SendMessageUpwards invokes SetTar2 on that object's components and
            // on those of each of its parents.
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
            // Started by name, so the string must match the method name exactly. Renaming
            // level1Video2 without updating this string means the dialogue no longer plays.
            StartCoroutine("level1Video2");
        }

        // Same setup as the indi branch, with the same assignment requirements for ene1 to ene7,
        // but it plays the longer level2Video timing.
        if (col.GetComponent<Collider>().tag == "indi2")
        {
            col.GetComponent<Collider>().gameObject.SetActive(false);
            transform.GetComponent<RadarSystem>().enabled = false;
            ene1.SetActive(true);
            ene7.SetActive(true);
            ene3.SetActive(false);
            ene4.SetActive(false);
            ene5.SetActive(false);
            ene6.SetActive(false);
            transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled = false;
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
            StartCoroutine("level2Video");
        }

        // Touching an object tagged bcase hides it and, one scaled second later, raises the
        // success dialog through levelComplete.
        if (col.GetComponent<Collider>().tag == "bcase")
        {
            col.GetComponent<Collider>().gameObject.SetActive(false);
            StartCoroutine("levelComplete");
        }
    }
    /// <summary>
    /// Unity calls this when this object's CharacterController touches a collider while moving. It
    /// matches on the collider's GameObject name, not its tag, so renaming HitCube or HitCube 2 in
    /// a scene stops this logic from running.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.name == "HitCube")
        {
            // Deactivating the cube makes this block run once per cube. Clearing isShootingScene
            // then turns off Update's targeting and distance passes, and nothing in this class
            // turns them back on.
            hit.gameObject.SetActive(false);
            isShootingScene = false;
           
            // Application.loadedLevel is the build index of the loaded scene, and only indexes 3,
            // 4 and 5 stop specific enemies; any other index just ends the shooting phase. The
            // chosen enemies are switched to charterstop directly and their checkN latches are
            // left as they were, since Update's passes no longer read them.
            if (Application.loadedLevel == 3)
            {
               
                // In scene 3, the first cube stops ene1 and ene6.
                if (ene1)
                {
                    ene1.GetComponent<charterscript2>().enabled = false;
                    ene1.GetComponent<charterstop>().enabled = true;
                }
                if (ene6)
                {
                    ene6.GetComponent<charterstop>().enabled = true;
                    ene6.GetComponent<charterscript2>().enabled = false;
                }

            }
            else
            if (Application.loadedLevel == 4)
            {
                // In scene 4, the first cube stops ene4, ene8 and ene7.
                if (ene4)
                {
                    ene4.GetComponent<charterscript2>().enabled = false;
                    ene4.GetComponent<charterstop>().enabled = true;
                }

                if (ene8)
                {
                    ene8.GetComponent<charterstop>().enabled = true;
                    ene8.GetComponent<charterscript2>().enabled = false;
                }
                if (ene7)
                {
                    ene7.GetComponent<charterstop>().enabled = true;
                    ene7.GetComponent<charterscript2>().enabled = false;
                }

            }
            else
            if (Application.loadedLevel == 5)
            {
                // In scene 5, the first cube stops ene4, ene6, ene5 and ene3.
                if (ene4)
                {
                    ene4.GetComponent<charterscript2>().enabled = false;
                    ene4.GetComponent<charterstop>().enabled = true;
                }
                
                if (ene6)
                {
                    ene6.GetComponent<charterstop>().enabled = true;
                    ene6.GetComponent<charterscript2>().enabled = false;
                }
                if (ene5)
                {
                    ene5.GetComponent<charterstop>().enabled = true;
                    ene5.GetComponent<charterscript2>().enabled = false;
                }
                if (ene3)
                {
                    ene3.GetComponent<charterstop>().enabled = true;
                    ene3.GetComponent<charterscript2>().enabled = false;
                }
            }

        }

        //--------------------------------------------------------------------------------------------

        if (hit.collider.name == "HitCube 2")
        {
            // The second cube ends the shooting phase in the same way. It stops enemies only in
            // scene 5 and scene 4; in any other scene it just hides the cube and clears
            // isShootingScene.
            hit.gameObject.SetActive(false);
            isShootingScene = false;
            
            // In scene 5, the second cube stops ene8, ene7, ene1 and ene9. Together with the first
            // cube, up to eight slots in that scene end up on charterstop.
            if (Application.loadedLevel == 5)
            {
                
                if (ene8)
                {
                    ene8.GetComponent<charterstop>().enabled = true;
                    ene8.GetComponent<charterscript2>().enabled = false;
                } 
                if (ene7)
                {
                    ene7.GetComponent<charterstop>().enabled = true;
                    ene7.GetComponent<charterscript2>().enabled = false;
                }
                
                if (ene1)
                {
                    ene1.GetComponent<charterscript2>().enabled = false;
                    ene1.GetComponent<charterstop>().enabled = true;
                }
                if (ene9)
                {
                    ene9.GetComponent<charterstop>().enabled = true;
                    ene9.GetComponent<charterscript2>().enabled = false;
                }
            }
            else if (Application.loadedLevel == 4)
            {
                
                // In scene 4, the second cube stops ene1, ene2 and ene5, and it makes ene6 aim and
                // fire instead of stopping it.
                if (ene1)
                {
                    ene1.GetComponent<charterstop>().enabled = true;
                    ene1.GetComponent<charterscript2>().enabled = false;
                }
                if (ene2)
                {
                    ene2.GetComponent<charterstop>().enabled = true;
                    ene2.GetComponent<charterscript2>().enabled = false;
                }
                if (ene5)
                {
                    ene5.GetComponent<charterscript2>().enabled = false;
                    ene5.GetComponent<charterstop>().enabled = true;
                }
                if (ene6)
                {
                    // Enables ene6's root LookAtTarget and its gunparticles5, the particle type
                    // the resume pass would switch off for slot 6. Update no longer retargets, so
                    // the LookAtTarget keeps the target Update last gave it, this transform,
                    // unless something else has changed it since.
                    ene6.GetComponent<LookAtTarget>().enabled = true;
                    ene6.GetComponent<gunparticles5>().enabled = true;
                }
            }    
        }
        //--------------------------------------------------------------------------------------------
        
    }

    /// <summary>
    /// Timed dialogue between ene1, playing the sittalk clip, and ene2, playing sittalking: three
    /// exchanges, with each speaker returning to idle and 0.2 s gaps between lines. The waits use
    /// scaled time, so the whole run of 0.3 + 7 + 0.2 + 5 + 0.2 + 7 + 0.2 + 8 + 0.2 + 6 + 0.2 + 8 =
    /// 42.3 s slows or pauses with Time.timeScale. The coroutine stops if this object is
    /// deactivated or destroyed.
    /// </summary>
    IEnumerator level1Video2()
    {
        // Short delay so the first line begins just after OnTriggerEnter has shown and hidden the
        // enemies.
        yield return new WaitForSeconds(0.3f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        // Line lengths are fixed waits, not read from the clips. Changing a clip's length means
        // changing the matching wait by hand, or the speaker returns to idle early or late.
        yield return new WaitForSeconds(7);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        // ene2 is not activated by OnTriggerEnter, so it must already be active for its crossfade
        // to show.
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        yield return new WaitForSeconds(5f);
        ene2.GetComponent<Animation>().CrossFade("idle");

        // Second exchange: ene1 again for 7 s, then ene2 for 8 s instead of the 5 s of the first
        // exchange.
        yield return new WaitForSeconds(0.2f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        yield return new WaitForSeconds(7);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        yield return new WaitForSeconds(8f);
        ene2.GetComponent<Animation>().CrossFade("idle");

        // Third exchange: ene1 for 6 s and ene2 for 8 s, after which both are left on idle and the
        // coroutine ends.
        yield return new WaitForSeconds(0.2f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        yield return new WaitForSeconds(6f);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        yield return new WaitForSeconds(8f);
        ene2.GetComponent<Animation>().CrossFade("idle");
    }

    /// <summary>
    /// Same speaker pattern as level1Video2 with different lengths: 0.3 + 7 + 0.2 + 7 + 0.2 + 7 +
    /// 0.2 + 8 + 0.2 + 6.5 + 0.2 + 8 = 44.8 s in total.
    /// </summary>
    IEnumerator level2Video()
    {
        yield return new WaitForSeconds(0.3f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        yield return new WaitForSeconds(7);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        // ene2's first line runs 7 s here, against 5 s in level1Video2, which accounts for most of
        // the 2.5 s difference in total length.
        yield return new WaitForSeconds(7f);
        ene2.GetComponent<Animation>().CrossFade("idle");

        yield return new WaitForSeconds(0.2f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        yield return new WaitForSeconds(7);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        yield return new WaitForSeconds(8f);
        ene2.GetComponent<Animation>().CrossFade("idle");

        yield return new WaitForSeconds(0.2f);
        ene1.GetComponent<Animation>().CrossFade("sittalk");
        // ene1's third line lasts 6.5 s here, against 6 s in level1Video2.
        yield return new WaitForSeconds(6.5f);
        ene1.GetComponent<Animation>().CrossFade("idle");
        yield return new WaitForSeconds(0.2f);
        ene2.GetComponent<Animation>().CrossFade("sittalking");
        yield return new WaitForSeconds(8f);
        ene2.GetComponent<Animation>().CrossFade("idle");
    }
    /// <summary>
    /// Waits one scaled second after the bcase pickup, then asks the GameDialogs component on the
    /// MainCamera-tagged object to show the success dialog. That object and component must exist
    /// when the wait ends, or the call throws.
    /// </summary>
    IEnumerator levelComplete()
    {
        yield return new WaitForSeconds(1);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
    }

}
