using System;
using UnityEngine;

[Serializable]
public class PlayerScript : MonoBehaviour
{
    public GameObject Batty;
    public GameObject BattyAnimation;
    public Transform Rotationhelper;
    public Transform BattyRotationHelper;
    public GameObject Ausrichter;
    public int PlayerQuestNumber;
    public int Mode = 1;
    public int GoldCoins;
    public GameObject JacquesTextBubble;
    public AudioSource CollectCoinsSound;
    public int CarringBallon;
    public GameObject Coinanzeige1;
    public GameObject Coinanzeige2;
    public GameObject Coinanzeige3;
    public GameObject Coinanzeige4;
    public GameObject Coinanzeige5;
    public AudioSource Batfeep1;
    public AudioSource Batfeep2;
    public AudioSource Batfeep3;
    public CharacterController controller;
    private Vector3 moveDirection = Vector3.zero;
    private Vector3 forward = Vector3.zero;
    private Vector3 right = Vector3.zero;
    private float LastMovementY;
    public int OnGround;
    public int OnWall;
    public float JumpGravitation;
    public float SpecialJumpGravitation;
    /// <summary>
    /// Flaps left before landing; TurnShit refills this to 8 every frame the bat stands on
    /// "Ground".
    /// </summary>
    public int Flaps = 8;
    public int Stuned;
    public int WalkingMode;
    public float WaterGravitation;
    public float InAirGravitation;
    public AudioSource Step1;
    public AudioSource Step2;
    public AudioSource Flap;
    public float StepSoundWait;
    public AudioSource BalloonSound;

    public void Start()
    {
        Main();
        // Set Animation Speed
        BattyAnimation.animation["Idle"].speed = .05f;
        BattyAnimation.animation["Jump"].speed = .65f;
        BattyAnimation.animation["Falling"].speed = .25f;
        BattyAnimation.animation["Walk"].speed = .55f;
        BattyAnimation.animation["WallWalk"].speed = .65f;
        BattyAnimation.animation["Schwanken"].speed = .05f;
    }

    public void Update()
    {
        // Any Mode other than 1 freezes all movement, ground checks and animation for this player.
        if (Mode == 1)
        {
            // Runs before TurnShit and TutorialWalk so OnWall is already current when the
            // animation choice reads it.
            Checkforsteepwall();
            TurnShit();
            TutorialWalk();
        }
    }

    public void FixedUpdate()
    {
    }

    public virtual void Checkforsteepwall()
    {
        RaycastHit hit = new RaycastHit();
        Vector3 Richtung = Vector3.down;
        if (Physics.Raycast(this.transform.position, Richtung, out hit, 0.7f))
        {
            // Normal Wall Check
            if (hit.collider.tag == "Wand")
            {
                // Pushes the controller out along the surface normal at 2 units per second, so the
                // bat slides off "Wand" surfaces instead of resting on them.
                this.controller.Move(hit.normal * (Time.deltaTime * 2));
                OnWall = 1;
            }
            else
                OnWall = 0;
            // END
        }
        else
            OnWall = 0;
        // Steep Wall Check
        if (Physics.Raycast(this.transform.position, Richtung, out hit, 2.7f))
            if (hit.collider.name == "Mountain")
                this.controller.Move(hit.normal * (Time.deltaTime * 2));
        // END
    }

    public virtual void TurnShit()
    {
        // The refill count is fixed here and overwrites the Inspector value of Flaps on every
        // grounded frame.
        int rate = 8; // Reminder: Set rate to the number of Flaps you want the player to have in the Inspector!
        if (Physics.Raycast(this.transform.position, Vector3.down, out RaycastHit hit, .7f))
        {
            // Normal Walking On Ground Check
            if (hit.collider.tag == "Ground")
            {
                BattyRotationHelper.rotation = Quaternion.FromToRotation(transform.up, hit.normal) * transform.rotation;
                // Slerp with factor 20 * deltaTime eases the model onto the slope; at 60 fps each
                // frame closes about a third of the gap.
                Batty.transform.rotation = Quaternion.Slerp(Batty.transform.rotation, BattyRotationHelper.rotation, 20 * Time.deltaTime);
                OnGround = 1;
                Flaps = rate;
                // Zero on the ground removes the 0.6 air speed penalty in TutorialWalk.
                InAirGravitation = 0;
            }
            else
            {
                BattyRotationHelper.rotation = this.transform.rotation;
                Batty.transform.rotation = this.transform.rotation;
                OnGround = 0;
                // The air penalty only applies when not in water and when no flap lift (0.1 or
                // more) is still active.
                if (WaterGravitation == 0 && !(JumpGravitation >= .1f))
                    InAirGravitation = .6f;
            }
            // END
        }
        else
        {
            BattyRotationHelper.rotation = this.transform.rotation;
            Batty.transform.rotation = this.transform.rotation;
            OnGround = 0;
            if (WaterGravitation == 0 && !(JumpGravitation >= .1f))
                InAirGravitation = .6f;
            // END
        }
    }

    public virtual void TutorialWalk()
    {
        forward = Ausrichter.transform.forward;
        right = Ausrichter.transform.right;
        float v = 0;
        float h = 0;
        // Control is deactivated when showing dialog
        if (Stuned != 1)
        {
            h = Input.GetAxisRaw("Horizontal");
            v = Input.GetAxisRaw("Vertical");
        }
        Vector3 Direc = (h * right) + (v * forward);
        // Turns the current direction toward the input at about 600 degrees per second; the large
        // magnitude delta lets the length jump straight to the input length.
        moveDirection = Vector3.RotateTowards(moveDirection, Direc, 10.471975f * Time.deltaTime, 1000);
        // Base speed 2.5, minus half the water value and the air penalty; with WaterGravitation 3
        // and in air 0.6 this gives 2.5 - 1.5 - 0.6 = 0.4.
        Vector3 speed = moveDirection * Time.deltaTime * (2.5f - (WaterGravitation / 2) - InAirGravitation); // With Reduction of Speed in the water and in the air
        // Set Global Gravity für Start Script Movement
        // values have been picked randomly and done iteratively to feel right.
        speed.y += (-3f + (JumpGravitation + SpecialJumpGravitation)) * Time.deltaTime;
        speed.y += (WaterGravitation / 2) * Time.deltaTime;
        this.controller.Move(speed);
        // Rotation Code (of the invisible Rotationhelper Object)
        if (Direc != Vector3.zero)
        { //Check if there are any inputs and rotate the object so he faces in the Movement direction
            // Uses the smoothed moveDirection, not the raw input, so facing follows the same turn
            // rate as movement.
            Rotationhelper.rotation = Quaternion.LookRotation(moveDirection);
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Rotationhelper.rotation, 20 * Time.deltaTime);
        }
        // Flap Code
        if (Stuned != 1)
            if ((Input.GetButtonDown("Jump") && Flaps > 0) || (Input.GetButtonDown("Fire1") && Flaps > 0) || (Input.GetKeyDown(KeyCode.JoystickButton6) && Flaps > 0))
            { //Check if you still got Jumps and then allow you to jump
                // The feep only sounds on the last available flap, marking that no flaps remain.
                if (Flaps == 1)
                {
                    // Random.Range with ints excludes the upper bound, so this yields 1, 2 or 3.
                    int random = UnityEngine.Random.Range(1, 4);
                    if (random == 1)
                    {
                        Batfeep1.Play();
                        Batfeep2.Stop();
                        Batfeep3.Stop();
                    }
                    else if (random == 2)
                    {
                        Batfeep1.Stop();
                        Batfeep2.Play();
                        Batfeep3.Stop();
                    }
                    else if (random == 3)
                    {
                        Batfeep1.Stop();
                        Batfeep2.Stop();
                        Batfeep3.Play();
                    }
                }
                Flap.Play();
                BattyAnimation.animation.Stop("Jump"); // Restart the Animation
                BattyAnimation.animation.Play("Jump");
                // Each flap resets lift to 6 rather than adding, so rapid taps do not stack
                // height.
                JumpGravitation = 6f;
                InAirGravitation = 0;
                Flaps -= 1;
            }
        // Letting the high fly slowly down
        if (!(JumpGravitation <= 0))
            JumpGravitation -= 8f * Time.deltaTime;
        if (!(SpecialJumpGravitation <= 0))
            SpecialJumpGravitation -= 30f * Time.deltaTime;
        // Animation Code
        float WalkingAnimationCalc = 0;
        if (OnGround == 1 && !(JumpGravitation >= .1f))
        { //Wenn auf dem Boden und somit nicht im Sprung
            if (h == 0 && v == 0)
            { // if nothing is being pressed then play the Idle animation
                BattyAnimation.animation.CrossFade("Idle");
                StepSoundWait = 0;
            }
            else
            { // Walking Animation Section
                float abs = Mathf.Abs(h);
                float abs2 = Mathf.Abs(v);
                // Diagonal input sums to 2 and is capped to 1 below.
                WalkingAnimationCalc = abs + abs2; // Addictions Works in some cases and in others it does not. A proper Calculation was not found yet.
                if (WaterGravitation == 3)
                    WalkingAnimationCalc = ((abs + abs2) / WaterGravitation) / 2; // Set Walking Animation Speed in Calculation to Water Speed when in water
                if (!(WalkingAnimationCalc <= 1f))
                    WalkingAnimationCalc = 1f; // Cap the Walking Animation to the Maximum Speed
                BattyAnimation.animation["Walk"].speed = WalkingAnimationCalc / 2;
                BattyAnimation.animation["WallWalk"].speed = WalkingAnimationCalc / 2;
                CheckForWall(); // Look if Im on a wall
                if (WalkingMode == 0)
                    BattyAnimation.animation.CrossFade("Walk"); // Ordinary Walking Mode
                else if (WalkingMode == 1)
                    BattyAnimation.animation.CrossFade("WallWalk"); // Wall Walking Mode
            }
        }
        else if (OnWall == 1 || ((this.transform.position.y == LastMovementY) && !(JumpGravitation >= .2f)))
            BattyAnimation.animation.CrossFade("Schwanken"); // Play Schwanken when standing on a wall
        else
        {
            // Play Shit when Falling but not if there is still a Jump animation playing
            if (!BattyAnimation.animation.IsPlaying("Jump"))
                BattyAnimation.animation.CrossFade("Falling");
        }
        // Walking Sounds
        StepSoundWait += (5.9f * WalkingAnimationCalc) * Time.deltaTime;
        if (!(StepSoundWait <= 1f))
        {
            // Upper bound is exclusive, so only 1 or 2.
            int random = UnityEngine.Random.Range(1, 3); // Get Random number between 1 to 2
            if (random == 1)
                Step1.Play(); // Plays Step 1
            if (random == 2)
                Step2.Play(); // Plays Step 2
            StepSoundWait = 0;
        }
        LastMovementY = this.transform.position.y; // Set the last position to detect that im standing on a wall
    }

    public virtual void CheckForWall()
    {
        // Only layer 10 counts as a wall to walk on; 1 << 10 is 1024.
        int layermask = 1 << 10; // Create Layermask out of Layer 10 (Ground) (= 1024)
        if (Physics.Raycast(this.transform.position, this.transform.forward, 0.5f, layermask))
            WalkingMode = 1;
        else
            WalkingMode = 0;
    }

    /// <summary>
    /// Shows exactly one coin indicator for 1 to 5 coins; other counts leave the indicators
    /// unchanged.
    /// </summary>
    public virtual void CheckCoins()
    { // Check how much coins are in Batties Possession
        if (GoldCoins == 1)
        {
            Coinanzeige1.active = true;
            Coinanzeige2.active = false;
            Coinanzeige3.active = false;
            Coinanzeige4.active = false;
            Coinanzeige5.active = false;
        }
        else if (GoldCoins == 2)
        {
            Coinanzeige1.active = false;
            Coinanzeige2.active = true;
            Coinanzeige3.active = false;
            Coinanzeige4.active = false;
            Coinanzeige5.active = false;
        }
        else if (GoldCoins == 3)
        {
            Coinanzeige1.active = false;
            Coinanzeige2.active = false;
            Coinanzeige3.active = true;
            Coinanzeige4.active = false;
            Coinanzeige5.active = false;
        }
        else if (GoldCoins == 4)
        {
            Coinanzeige1.active = false;
            Coinanzeige2.active = false;
            Coinanzeige3.active = false;
            Coinanzeige4.active = true;
            Coinanzeige5.active = false;
        }
        else if (GoldCoins == 5)
        {
            Coinanzeige1.active = false;
            Coinanzeige2.active = false;
            Coinanzeige3.active = false;
            Coinanzeige4.active = false;
            Coinanzeige5.active = true;
            // At five coins the talk bubble switches to Mode 1 so its next trigger hands out the
            // prize.
            TalkbubbleScript talk = (TalkbubbleScript)JacquesTextBubble.GetComponent(typeof(TalkbubbleScript));
            talk.Mode = 1;
        }
    }

    //When this Script is initialised the Gamecontroller will be assigned to the player
    public void Main()
    {
        // Must run before Update, which moves through controller and would fail without it.
        controller = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
    }

    /// <summary>
    /// Side-scrolling variant: vertical input is ignored for movement but still feeds the walk
    /// animation speed.
    /// </summary>
    public virtual void TutorialWalk2D()
    {
        // Players Walking and it´s logic.
        forward = Ausrichter.transform.forward;
        right = Ausrichter.transform.right;
        float v = 0, h = 0;
        // Control is deactivated when showing dialog
        if (Stuned != 1)
        {
            h = Input.GetAxisRaw("Horizontal");
            v = Input.GetAxisRaw("Vertical");
        }
        Vector3 Direc = h * right;
        Vector3 speed = Direc * Time.deltaTime * (2.5f - (WaterGravitation / 2) - InAirGravitation); // With Reduction of Speed in the water and in the air
        // Set Global Gravity für Start Script Movement
        // values have been picked randomly and done iteratively to feel right.
        speed.y += (-3f + (JumpGravitation + SpecialJumpGravitation)) * Time.deltaTime;
        speed.y += (WaterGravitation / 2) * Time.deltaTime;
        this.controller.Move(speed);
        // Rotation Code (of the invisible Rotationhelper Object)
        if (Direc != Vector3.zero) //Check if there are any inputs and rotate the object so he faces in the Movement direction
            Rotationhelper.rotation = Quaternion.LookRotation(Direc);
        // Runs even without input, so the body keeps easing toward the last direction faced.
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Rotationhelper.rotation, 20 * Time.deltaTime);
        // Flap Code
        if (Stuned != 1)
            if ((Input.GetButtonDown("Jump") && Flaps > 0) || (Input.GetButtonDown("Fire1") && Flaps > 0) || (Input.GetKeyDown(KeyCode.JoystickButton6) && Flaps > 0))
            { //Check if you still got Jumps and then allow you to jump
                if (Flaps == 1)
                {
                    int random = UnityEngine.Random.Range(1, 4);
                    if (random == 1)
                    {
                        Batfeep1.Play();
                        Batfeep2.Stop();
                        Batfeep3.Stop();
                    }
                    else if (random == 2)
                    {
                        Batfeep1.Stop();
                        Batfeep2.Play();
                        Batfeep3.Stop();
                    }
                    else if (random == 3)
                    {
                        Batfeep1.Stop();
                        Batfeep2.Stop();
                        Batfeep3.Play();
                    }
                }
                Flap.Play();
                BattyAnimation.animation.Stop("Jump"); // Restart the Animation
                BattyAnimation.animation.Play("Jump");
                JumpGravitation = 6f;
                InAirGravitation = 0;
                Flaps -= 1;
            }
        // Letting the high fly slowly down
        if (!(JumpGravitation <= 0))
            JumpGravitation -= 8f * Time.deltaTime;
        if (!(SpecialJumpGravitation <= 0))
            SpecialJumpGravitation -= 30f * Time.deltaTime;
        // Animation Code
        float WalkingAnimationCalc = 0;
        if (OnGround == 1 && !(JumpGravitation >= .1f))
        { //Wenn auf dem Boden und somit nicht im Sprung
            if (h == 0)
            { // if nothing is being pressed then play the Idle animation
                BattyAnimation.animation.CrossFade("Idle");
                StepSoundWait = 0;
            }
            else
            {
                // Walking Animation Section
                float abs = Mathf.Abs(h);
                float abs2 = Mathf.Abs(v);
                WalkingAnimationCalc = abs + abs2; // Addictions Works in some cases and in others it does not. A proper Calculation was not found yet.
                if (WaterGravitation == 3)
                    WalkingAnimationCalc = ((abs + abs2) / WaterGravitation) / 2; // Set Walking Animation Speed in Calculation to Water Speed when in water
                if (!(WalkingAnimationCalc <= 1f))
                    WalkingAnimationCalc = 1f; // Cap the Walking Animation to the Maximum Speed
                BattyAnimation.animation["Walk"].speed = WalkingAnimationCalc / 2;
                BattyAnimation.animation["WallWalk"].speed = WalkingAnimationCalc / 2;
                CheckForWall(); // Look if Im on a wall
                if (WalkingMode == 0)
                    BattyAnimation.animation.CrossFade("Walk"); // Ordinary Walking Mode
                else if (WalkingMode == 1)
                    BattyAnimation.animation.CrossFade("WallWalk"); // Wall Walking Mode
            }
        }
        else if (OnWall == 1 || ((this.transform.position.y == LastMovementY) && !(JumpGravitation >= .2f)))
            BattyAnimation.animation.CrossFade("Schwanken"); // Play Schwanken when standing on a wall
        else
        {
            // Play Shit when Falling but not if there is still a Jump animation playing
            if (!BattyAnimation.animation.IsPlaying("Jump"))
                BattyAnimation.animation.CrossFade("Falling");
        }
        // Walking Sounds
        StepSoundWait += (5.9f * WalkingAnimationCalc) * Time.deltaTime;
        if (StepSoundWait > 1f)
        {
            int random = UnityEngine.Random.Range(1, 3); // Get Random number between 1 to 2
            if (random == 1)
                Step1.Play(); // Plays Step 1
            if (random == 2)
                Step2.Play(); // Plays Step 2
            StepSoundWait = 0;
        }
        LastMovementY = this.transform.position.y; // Set the last position to detect that im standing on a wall
    }
}
