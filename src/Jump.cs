/*
 * Drives the player's step jumps, score and crash handling. Start reads the sound and best-score
 * preferences and resets the static flags. The buttons or arrow keys then call Single or Double,
 * which start a jump clip and set a pending flag. Update waits for that clip to stop, moves the
 * object 3 or 6 units along z, adds 1 or 2 to count, and derives OnGround from whether the Ground
 * clip is playing. Trigger contacts, chosen by tag, turn a jump into a fall, a crash or a frozen
 * game.
 */
using System;
using UnityEngine;

public class Jump : MonoBehaviour
{
    private Vector3 Target = new Vector3(0f, 0f, 0f);
    private Vector3 MoveDirection;

    public static bool Dead;

    public static bool Fall;

    public static bool IsPause;

    /// <summary>
    /// 1 after Single and 0 after Double; OnTriggerEnter uses it to take back the 1 or 2 points
    /// that kind of jump awards.
    /// </summary>
    public static int LastJumpTyp;

    public static bool OnGround;

    public static bool PMove;

    /// <summary>
    /// Once true, later KidFall contacts skip the score deduction; Start does not reset it.
    /// </summary>
    public static bool ScoreDecreOneTim;

    public static bool StepCrea;

    public float JumpSpeed = 0.5f;

    public Texture2D JoyTex;

    public GameObject Player;

    public static bool Jump_3;

    public static bool Jump_6;

    private void Start()
    {
        // A stored Vol of 0, or no stored value since GetInt then returns 0, turns sound on; any
        // other value mutes all three sources.
        if (PlayerPrefs.GetInt("Vol") == 0)
        {
            IsSound = true;
        }
        else
        {
            IsSound = false;
        }
        if (this.IsSound)
        {
            this.SoundBg.GetComponent<AudioSource>().mute = false;
            this.SoundCrash.GetComponent<AudioSource>().mute = false;
            this.SoundJump.GetComponent<AudioSource>().mute = false;
            this.SoundBg.GetComponent<AudioSource>().playOnAwake = true;
            this.SoundBg.GetComponent<AudioSource>().Play();
        }
        else
        {
            this.SoundBg.GetComponent<AudioSource>().playOnAwake = false;
            this.SoundBg.GetComponent<AudioSource>().mute = true;
            this.SoundCrash.GetComponent<AudioSource>().mute = true;
            this.SoundJump.GetComponent<AudioSource>().mute = true;
        }
        // Static fields keep their values when the scene reloads in the same session, so each run
        // starts by clearing them here.
        IsPause = true;
        Jump.Jump_6 = false;
        Jump.Jump_3 = false;
        Jump.Fall = false;
        Jump.PMove = false;
        Jump.OnGround = true;
        Jump.count = 0;
        this.Move = GameObject.Find("Creator").GetComponent<roadmove>();
        this.Player = GameObject.Find("joy boy-1");
        this.MudParticle = GameObject.Find("MudSplat");
        // These eight values overwrite whatever the inspector set on the public fields.
        this.xPos_I = 8.21f;
        this.yPos_I = 83.4f;
        this.xSize_I = 12.32f;
        this.ySize_I = 14.7f;
        this.xPos_II = 78.6f;
        this.yPos_II = 83.4f;
        this.xSize_II = 12.32f;
        this.ySize_II = 14.7f;
        Jump.Best = PlayerPrefs.GetInt("Best");
        Jump.Dead = false;
    }

    public void OneStep_Button()
    {
        // Taps are ignored while falling, while a jump is pending, or when timeScale is not 1, so
        // a frozen game with timeScale 0 rejects them.
        if (!Jump.Fall && Jump.OnGround && Time.timeScale == 1f)
        {
            this.Single();
            Jump.PMove = true;
        }
    }

    public void TwoStep_button()
    {
        if (!Jump.Fall && Jump.OnGround && Time.timeScale == 1f)
        {
            this.Double();
            Jump.PMove = true;
        }
    }

    private void Update()
    {
        GameObject.Find("ScoreLabel_playArea").GetComponent<UILabel>().text = Jump.count.ToString();
        GameObject.Find("Steps_Label").GetComponent<UILabel>().text = Jump.count.ToString();
        // A new high score is saved on each frame it grows: count 12 over Best 11 stores 12.
        if (Jump.count > Jump.Best)
        {
            Jump.Best = Jump.count;
            PlayerPrefs.SetInt("Best", Jump.count);
        }
        // The keyboard path checks only OnGround, not Fall or timeScale.
        if (Input.GetKeyDown(KeyCode.RightArrow) && Jump.OnGround)
        {
            this.Single();
            Jump.PMove = true;
        }
        if (Input.GetKeyDown("up") && Jump.OnGround)
        {
            this.Double();
            Jump.PMove = true;
        }
        // A pending double jump is applied only after the Jump2 clip stops. From z 10 with count 4
        // the result is z 16 and count 6, or count 4 if a fall began meanwhile.
        if (Jump.Jump_6 && !this.Player.GetComponent<Animation>().IsPlaying("Jump2"))
        {
            base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z + 6f);
            Jump.Jump_6 = false;
            if (!Jump.Fall)
            {
                Jump.count += 2;
            }
        }
        if (Jump.Jump_3 && !this.Player.GetComponent<Animation>().IsPlaying("Jump1"))
        {
            base.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z + 3f);
            if (!Jump.Fall)
            {
                Jump.count++;
            }
            Jump.Jump_3 = false;
        }
        // With nothing pending and no fall, Ground is replayed, which makes OnGround true below;
        // playing a jump clip stops Ground, so OnGround stays false until the jump resolves.
        if (!Jump.Jump_6 && !Jump.Jump_3 && !Jump.Fall)
        {
            this.Player.GetComponent<Animation>().Play("Ground");
        }
        if (this.Player.GetComponent<Animation>().IsPlaying("Ground"))
        {
            Jump.OnGround = true;
        }
        else
        {
            Jump.OnGround = false;
        }
    }

    /// <summary>
    /// Only starts the jump; the move and the point come later in Update, and speed 1.35 makes
    /// Jump1 finish sooner than Jump2.
    /// </summary>
    public void Single()
    {
        this.SoundJump.GetComponent<AudioSource>().Play();
        this.Player.GetComponent<Animation>().Play("Jump1");
        this.Player.GetComponent<Animation>()["Jump1"].speed = 1.35f;
        Jump.Jump_3 = true;
        Jump.LastJumpTyp = 1;
    }

    public void Double()
    {
        this.SoundJump.GetComponent<AudioSource>().Play();
        this.Player.GetComponent<Animation>().Play("Jump2");
        this.Player.GetComponent<Animation>()["Jump2"].speed = 1f;
        Jump.Jump_6 = true;
        Jump.StepCrea = true;
        Jump.LastJumpTyp = 0;
    }

    private void OnTriggerEnter(Collider Other)
    {
        // Count 7 after a double becomes 5. The other collider is then disabled so the same
        // contact cannot fire again.
        if (Other.gameObject.tag == "KidFall")
        {
            if (!Jump.ScoreDecreOneTim)
            {
                if (Jump.LastJumpTyp == 1)
                {
                    Jump.count--;
                }
                else
                {
                    Jump.count -= 2;
                }
                Jump.ScoreDecreOneTim = true;
            }
            Jump.Fall = true;
            this.Player.GetComponent<Animation>().Play("FallDown");
            this.Player.GetComponent<Animation>()["FallDown"].speed = 0.3f;
            GameObject.Find("Creator").GetComponent<roadmove>().enabled = false;
            Other.GetComponent<BoxCollider>().enabled = false;
        }
        // A crash: the MudSplat resource spawns at the player, the other collider turns solid, the
        // boy_cha texture is swapped and TryAgainPage springs to the origin.
        if (Other.gameObject.tag == "KidDown")
        {
            Jump.Dead = true;
            UnityEngine.Object.Instantiate(Resources.Load("MudSplat"), this.Player.transform.position, Quaternion.identity);
            this.Player.GetComponent<Animation>().Play("FallDown2");
            Other.GetComponent<BoxCollider>().isTrigger = false;
            this.Player.GetComponent<Animation>()["FallDown2"].speed = 0.5f;
            GameObject.Find("boy_cha").GetComponent<Renderer>().material.mainTexture = this.JoyTex;
            SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0f, 0f), 2f);
            this.SoundCrash.GetComponent<AudioSource>().Play();
        }
        if (Other.gameObject.tag == "KidBack")
        {
            Jump.Dead = true;
            Jump.Fall = true;
            UnityEngine.Object.Destroy(Other.gameObject);
            SpringPanel.Begin(GameObject.Find("TryAgainPage"), new Vector3(0f, 0f, 0f), 10f);
            // Freezing time also keeps the buttons disabled, since they need timeScale 1.
            Time.timeScale = 0f;
            this.SoundCrash.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Score for the current run, shared by all instances; Start zeroes it, landings raise it and a
    /// KidFall lowers it.
    /// </summary>
    public static int count;

    public static int Best;

    public float xPos_I;

    public float yPos_I;

    public float xSize_I;

    public float ySize_I;

    public float xPos_II;

    public float yPos_II;

    public float xSize_II;

    public float ySize_II;

    private roadmove Move;

    public bool IsSound;

    public GameObject SoundBg;

    public GameObject SoundJump;

    public GameObject SoundCrash;

    private GameObject MudParticle;
}
