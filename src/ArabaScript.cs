/*
 * Drives a physics car from the inputs h and v, which are set from outside. Update derives the
 * engine sound's pitch and volume from speed and spins the wheel meshes. FixedUpdate turns v into
 * forward force, reverse force or coasting drag, and turns h into a front-wheel steering angle
 * that shrinks with speed. Nothing moves until the ArabayiCalistir coroutine has played the start
 * clip and set the running flag two seconds later. ArabayiDurdur clears both flags together, but
 * only when the car is nearly still. The far object follows the running state and the static
 * Arayuz.geceModu flag.
 */
using UnityEngine;
using System.Collections;

public class ArabaScript : MonoBehaviour
{

    public GameObject far;
    public float motorGucu;
    public float maksimumHiz;
    public float maksimumTekerAcisi;
    public AudioClip arabaCalismaSesi;

    public Transform agirlikMerkezi;

    public WheelCollider solOnTeker;
    public WheelCollider sagOnTeker;

    public Transform solOnTekerMesh;
    public Transform sagOnTekerMesh;

    public Transform[] tekerMeshler;


    Rigidbody r;
    Transform tr;
    AudioSource ses;

    [HideInInspector]
    public float h, v;

    bool arabaCalisiyorMu;
    /// <summary>
    /// Set at the very start of ArabayiCalistir, so a second call during its two-second wait does
    /// nothing.
    /// </summary>
    bool kontakCevrildi;
    // Use this for initialization
    void Awake()
    {

        r = GetComponent<Rigidbody>();
        tr = transform;
        ses = audio;
    }

    // Update is called once per frame
    void Update()
    {
        if (arabaCalisiyorMu == true)
        {
            float hiz = r.velocity.magnitude;

            // At half of maksimumHiz the ratio is 0.5 and the pitch is 0.6; from 0.8 of
            // maksimumHiz upward the pitch stays at 0.9.
            float sesArtis = hiz / maksimumHiz;
            ses.pitch = Mathf.Clamp(0.1f + sesArtis, 0.1f, 0.9f);

            Vector3 donusHizi = Vector3.right * 2 * hiz;

            foreach (Transform t in tekerMeshler)
            {
                t.Rotate(donusHizi);
            }

            // Volume moves by one unit per second, so the sound fades in over about a second while
            // running and fades out the same way once stopped.
            ses.volume += Time.deltaTime;
        }

        else
        {
            ses.volume -= Time.deltaTime;
        }
    }

    void FixedUpdate()
    {

        if (arabaCalisiyorMu == true)
        {
            float hiz = r.velocity.magnitude;

            // Negative v sets drag 2 and pushes backward at twice motorGucu, zero v coasts with
            // drag 0.5, and positive v pushes forward with no drag.
            if (v < 0)
            {
                r.drag = 2;
                r.AddRelativeForce(Vector3.forward * -motorGucu * 2);
            }

            else if (v == 0)
            {
                r.drag = 0.5f;
            }
            else
            {
                r.drag = 0;
                r.AddRelativeForce(Vector3.forward * motorGucu);

                if (hiz > maksimumHiz)
                {
                    // The speed cap keeps the direction and only applies while accelerating; it
                    // checks the speed read before this step's force.
                    r.velocity = r.velocity.normalized * maksimumHiz;
                }
            }

            float hizKontroluTeker = hiz / maksimumHiz;
            // At half of top speed the factor is 0.5, so the angle is h times maksimumTekerAcisi;
            // the 0.8 limit leaves at least 20% of the steering at top speed.
            hizKontroluTeker = Mathf.Clamp(hizKontroluTeker, 0, 0.8f);

            float tekerAcisi = h * 2 * maksimumTekerAcisi * (1 - hizKontroluTeker);
            solOnTeker.steerAngle = tekerAcisi;
            sagOnTeker.steerAngle = tekerAcisi;

            // The meshes turn by twice the collider angle, and assigning all of localEulerAngles
            // resets their other two axes to zero.
            Vector3 meshTekerAcisi = Vector3.up * 2 * tekerAcisi;
            solOnTekerMesh.localEulerAngles = meshTekerAcisi;
            sagOnTekerMesh.localEulerAngles = meshTekerAcisi;
        }

    }

    public bool ArabaCalisiyorMu()
    {
        return arabaCalisiyorMu;
    }

    public IEnumerator ArabayiCalistir()
    {
        if (kontakCevrildi == false)
        {
            kontakCevrildi = true;

            AudioSource.PlayClipAtPoint(arabaCalismaSesi, tr.position);

            // During this wait ArabayiDurdur does nothing, because the running flag is still
            // false.
            yield return new WaitForSeconds(2.0f);

            arabaCalisiyorMu = true;

            if (Arayuz.geceModu == true)
            {
                far.SetActive(true);
            }
        }
    }

    public void ArabayiDurdur()
    {
        if (arabaCalisiyorMu == true)
        {
            // Below 0.25 units per second the car counts as stopped; at any higher speed the call
            // is ignored.
            if (r.velocity.magnitude < 0.25f)
            {
                kontakCevrildi = false;
                arabaCalisiyorMu = false;
                r.drag = 2;

                far.SetActive(false);

                // PlayClipAtPoint plays through a temporary object named "One shot audio", so
                // destroying it cuts off a start sound that is still playing.
                GameObject oneShotSes = GameObject.Find("One shot audio");
                if (oneShotSes != null) Destroy(oneShotSes);
            }
        }
    }

    public void ResetPosition()
    {

        // Keeps z but puts the car at x 0 and 0.5 units up, upright and at rest.
        tr.position = new Vector3(0, 0.5f, tr.position.z);
        tr.rotation = Quaternion.identity;
        r.velocity = Vector3.zero;
        r.angularVelocity = Vector3.zero;

    }

    public void FarlariAc(bool acilsinMi)
    {
        // The far object can only be switched while the engine is running.
        if (arabaCalisiyorMu == true)
        {
            far.SetActive(acilsinMi);
        }
    }
}
