/*
 * Spawns enemies and obstacles ahead of the player. Start finds template objects by name and,
 * depending on the stored FirstHelp2 value, places a fixed opening row of Enemies0 copies. Update
 * sets how many side templates are in play from PlayerAnimations.Distance and keeps
 * RandomNumbers_List shuffled to that size. When a marker tagged Set1, ObjCrea, Set2, Set5 or Set4
 * enters the trigger, OnTriggerEnter destroys the marker, takes a count, rotation and extent from
 * the marker parent's name, and lines up obstacle copies from the parent's position. TempChildNum
 * and the static Rotation carry over between triggers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjSetsCrea : MonoBehaviour
{
    private void Start()
    {
        // The current FirstTme value is the fallback when no preference is stored.
        ObjSetsCrea.FirstTme = PlayerPrefs.GetInt("FirstTme", ObjSetsCrea.FirstTme);
        this.Side = new GameObject[3];
        this.Side0 = new GameObject[3];
        this.Enemies = new GameObject[9];
        // Templates must be named Enemies0 to Enemies8 and Side0 to Side2; a name that matches no
        // active object leaves a null slot.
        for (int i = 0; i < 9; i++)
        {
            this.Enemies[i] = GameObject.Find("Enemies" + i);
        }
        for (int i = 0; i < 3; i++)
        {
            this.Side[i] = GameObject.Find("Side" + i);
        }
        // FirstHelp2 of 0: Enemies0 copies at z+75 and two at z+150, one of them 4 units over in
        // x, plus an Obj9 copy at height 1 and z+250. FirstTme is then stored as 1.
        if (PlayerPrefs.GetInt("FirstHelp2", RaycastCube.FirstHelp2) == 0)
        {
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x, 0f, base.transform.position.z + 75f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x + 4f, 0f, base.transform.position.z + 150f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x, 0f, base.transform.position.z + 150f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(GameObject.Find("Obj9"), new Vector3(base.transform.position.x, 1, base.transform.position.z + 250f), Quaternion.Euler(0f, 0f, 0f));
            ObjSetsCrea.FirstTme = 1;
            PlayerPrefs.SetInt("FirstTme", ObjSetsCrea.FirstTme);
        }
        // FirstHelp2 of 1: seven Enemies0 copies every 50 units from z+50 to z+350, with x cycling
        // through 0, -4 and +4. At most one branch runs, since neither changes FirstHelp2, and
        // other stored values spawn nothing.
        if (PlayerPrefs.GetInt("FirstHelp2", RaycastCube.FirstHelp2) == 1)
        {
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x, 0f, base.transform.position.z + 50f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x - 4f, 0f, base.transform.position.z + 100f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x + 4f, 0f, base.transform.position.z + 150f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x, 0f, base.transform.position.z + 200f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x - 4f, 0f, base.transform.position.z + 250f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x + 4f, 0f, base.transform.position.z + 300f), Quaternion.Euler(0f, 0f, 0f));
            UnityEngine.Object.Instantiate(this.Enemies[0], new Vector3(base.transform.position.x, 0f, base.transform.position.z + 350f), Quaternion.Euler(0f, 0f, 0f));
        }
    }

    /// <summary>
    /// Yields every value from minInclusive up to, but not including, maxExclusive once in random
    /// order. (0, 3) might give 2, 0, 1.
    /// </summary>
    private IEnumerable<int> UniqueRandom(int minInclusive, int maxExclusive)
    {
        List<int> candidates = new List<int>();
        // An empty range, min at or above max, leaves no candidates and yields nothing.
        for (int i = minInclusive; i < maxExclusive; i++)
        {
            candidates.Add(i);
        }
        System.Random rnd = new System.Random();
        while (candidates.Count > 0)
        {
            // Next(n) returns 0 to n-1, so the index stays inside the shrinking list. The RemoveAt
            // runs only when the caller asks for the next value.
            int index = rnd.Next(candidates.Count);
            yield return candidates[index];
            candidates.RemoveAt(index);
        }
    }

    private void Update()
    {
        // The two checks overlap: 500 gives 1, while 950, 1000 and anything above 900 give 3,
        // because the second check runs last.
        if (PlayerAnimations.Distance < 1000f)
       {
            Value = 1;
        }
        if (PlayerAnimations.Distance > 900f)
        {
            Value = 3;
        }
        // The shuffled list is rebuilt when a trigger has asked for it or Value has changed, so it
        // always holds Value entries.
        if (this.RandomNumPatrn || this.RandomNumbers_List.Count != Value)
        {
            this.RandomNumbers_List.Clear();
            foreach (int item in this.UniqueRandom(0, Value))
            {
                this.RandomNumbers_List.Add(item);
            }
            this.RandomNumPatrn = false;
        }
    }

    private void OnTriggerEnter(Collider Other)
    {
        // Any trigger contact, whatever its tag, asks Update to reshuffle on the next frame.
        this.RandomNumPatrn = true;
        // Only markers with a parent count, because the parent's name chooses the layout and its
        // position is where the row starts.
        if (Other.gameObject.tag == "Set1" && Other.gameObject.transform.parent != null)
        {
            // Destroy takes effect at the end of the frame, so the marker's parent name and
            // position are still readable below.
            UnityEngine.Object.Destroy(Other.gameObject);
            // A parent name not listed leaves L, Rotation, xvalue, xvalue2 and sign as the last
            // trigger set them.
            switch (Other.gameObject.transform.parent.name)
            {
                case "RPosX":
                    // Integer Random.Range excludes its maximum, so L is 8 or 9, and the loop from
                    // 1 places L-1 obstacles.
                    this.L = UnityEngine.Random.Range(8, 10);
                    ObjSetsCrea.Rotation = 270;
                    this.xvalue = 280f;
                    this.xvalue2 = 0f;
                    this.sign = 1f;
                    break;
                case "LPosZ":
                    this.L = UnityEngine.Random.Range(9, 12);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 340f;
                    this.sign = 1f;
                    break;
                case "LPosZ2":
                    this.L = UnityEngine.Random.Range(8, 10);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 300f;
                    this.sign = 1f;
                    break;
            }
            // Obstacle i sits at fraction i/L of the extent from the parent: LPosZ with L 10 gives
            // z offsets 34, 68 and so on up to 306, with no x offset.
            for (this.i = 1; this.i < this.L; this.i++)
            {
                //判断当前生成的障碍物当前位置是否与上次出现位置重复
                this.ChildNum = UnityEngine.Random.Range(0, 3);
                // A random pick that repeats the previous one is replaced by a fixed shift, 0 to 2,
                // 1 to 0, 2 to 1.
                if (this.TempChildNum == this.ChildNum)
                {
                    if (this.TempChildNum == 0)
                    {
                        this.ChildNum = 2;
                    }
                    if (this.TempChildNum == 1)
                    {
                        this.ChildNum = 0;
                    }
                    if (this.TempChildNum == 2)
                    {
                        this.ChildNum = 1;
                    }
                }
                //生成可前行障碍物
                GameObject AddObj = UnityEngine.Object.Instantiate(this.Side[this.RandomNumbers_List[UnityEngine.Random.Range(0, this.Value)]].transform.GetChild(this.ChildNum).gameObject, new Vector3(Other.gameObject.transform.parent.position.x + this.sign * this.xvalue * this.i / this.L, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + this.i * this.sign * this.xvalue2 / this.L), Quaternion.Euler(0f, ObjSetsCrea.Rotation, 0f));
                // TempChildNum starts at 0, so a first pick of 0 becomes 2; the field is not
                // reset, so the rule also spans triggers.
                this.TempChildNum = this.ChildNum;
                AddObj.gameObject.AddComponent<Timer>();
                // Names run obj13, obj14 and onward, since num starts at 13 and counts every
                // spawned obstacle.
                AddObj.gameObject.name = "obj" + this.num;
                this.num++;
            }
        }
        // ObjCrea markers have one layout, ObjPos: L of 6 to 8 gives 5 to 7 obstacles over 320
        // units of z.
        if (Other.gameObject.tag == "ObjCrea" && Other.gameObject.transform.parent != null)
        {
            UnityEngine.Object.Destroy(Other.gameObject);
            switch (Other.gameObject.transform.parent.name)
            {
                case "ObjPos":
                    this.L = UnityEngine.Random.Range(6, 9);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 320f;
                    this.sign = 1f;
                    break;
            }
            for (this.i = 1; this.i < this.L; this.i++)
            {
                this.ChildNum = UnityEngine.Random.Range(0, 3);
                if (this.TempChildNum == this.ChildNum)
                {
                    if (this.TempChildNum == 0)
                    {
                        this.ChildNum = 2;
                    }
                    if (this.TempChildNum == 1)
                    {
                        this.ChildNum = 0;
                    }
                    if (this.TempChildNum == 2)
                    {
                        this.ChildNum = 1;
                    }
                }
                // The template is child ChildNum of a Side object picked through a random slot of
                // RandomNumbers_List: with Value 1 always Side[0], with Value 3 any of the three.
                // The list must hold at least Value entries, and each Side object at least three
                // children.
                GameObject AddObj = UnityEngine.Object.Instantiate(this.Side[this.RandomNumbers_List[UnityEngine.Random.Range(0, this.Value)]].transform.GetChild(this.ChildNum).gameObject, new Vector3(Other.gameObject.transform.parent.position.x + this.sign * this.xvalue * this.i / this.L, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + this.i * this.sign * this.xvalue2 / this.L), Quaternion.Euler(0f, ObjSetsCrea.Rotation, 0f));
                this.TempChildNum = this.ChildNum;
                AddObj.gameObject.AddComponent<Timer>();
                AddObj.gameObject.name = "obj" + this.num;
                this.num++;
                this.RandomNumPatrn = true;
            }
        }
        if (Other.gameObject.tag == "Set2" && Other.gameObject.transform.parent != null)
        {
            UnityEngine.Object.Destroy(Other.gameObject);
            switch (Other.gameObject.transform.parent.name)
            {
                // A sign of -1 sends the row toward negative x: with L 10 the x offsets are -48,
                // -96 and so on down to -432, each rotated 90 degrees about y.
                case "2/RNegX":
                    this.L = UnityEngine.Random.Range(10, 12);
                    ObjSetsCrea.Rotation = 90;
                    this.xvalue = 480f;
                    this.xvalue2 = 0f;
                    this.sign = -1f;
                    break;
                case "2/PosZ":
                    // Range(10, 11) can only return 10, so this layout always places 9 obstacles
                    // 40 units apart.
                    this.L = UnityEngine.Random.Range(10, 11);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 400f;
                    this.sign = 1f;
                    break;
                case "2/PosZ2":
                    this.L = UnityEngine.Random.Range(8, 10);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 300f;
                    this.sign = 1f;
                    break;
            }

            for (this.i = 1; this.i < this.L; this.i++)
            {
                this.ChildNum = UnityEngine.Random.Range(0, 3);
                if (this.TempChildNum == this.ChildNum)
                {
                    if (this.TempChildNum == 0)
                    {
                        this.ChildNum = 2;
                    }
                    if (this.TempChildNum == 1)
                    {
                        this.ChildNum = 0;
                    }
                    if (this.TempChildNum == 2)
                    {
                        this.ChildNum = 1;
                    }
                }
                GameObject AddObj = UnityEngine.Object.Instantiate(this.Side[this.RandomNumbers_List[UnityEngine.Random.Range(0, this.Value)]].transform.GetChild(this.ChildNum).gameObject, new Vector3(Other.gameObject.transform.parent.position.x + this.sign * this.xvalue * this.i / this.L, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + this.i * this.sign * this.xvalue2 / this.L), Quaternion.Euler(0f, ObjSetsCrea.Rotation, 0f));
                this.TempChildNum = this.ChildNum;
                AddObj.gameObject.AddComponent<Timer>();
                AddObj.gameObject.name = "obj" + this.num;
                this.num++;
            }
            this.RandomNumPatrn = true;
        }
        if (Other.gameObject.tag == "Set5" && Other.gameObject.transform.parent != null)
        {
            UnityEngine.Object.Destroy(Other.gameObject);
            switch (Other.gameObject.transform.parent.name)
            {
                // 5/RNegX reaches farther: with L 11 each step is 650/11, about 59.1 units, toward
                // negative x.
                case "5/RNegX":
                    this.L = UnityEngine.Random.Range(10, 12);
                    ObjSetsCrea.Rotation = 90;
                    this.xvalue = 650f;
                    this.xvalue2 = 0f;
                    this.sign = -1f;
                    break;
                case "5/PosZ":
                    this.L = UnityEngine.Random.Range(10, 12);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 600f;
                    this.sign = 1f;
                    break;
                case "5/PosZ2":
                    this.L = UnityEngine.Random.Range(8, 10);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 300f;
                    this.sign = 1f;
                    break;
            }
            for (this.i = 1; this.i < this.L; this.i++)
            {
                this.ChildNum = UnityEngine.Random.Range(0, 3);
                if (this.TempChildNum == this.ChildNum)
                {
                    if (this.TempChildNum == 0)
                    {
                        this.ChildNum = 2;
                    }
                    if (this.TempChildNum == 1)
                    {
                        this.ChildNum = 0;
                    }
                    if (this.TempChildNum == 2)
                    {
                        this.ChildNum = 1;
                    }
                }
                GameObject AddObj = UnityEngine.Object.Instantiate(this.Side[this.RandomNumbers_List[UnityEngine.Random.Range(0, this.Value)]].transform.GetChild(this.ChildNum).gameObject, new Vector3(Other.gameObject.transform.parent.position.x + this.sign * this.xvalue * this.i / this.L, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + this.i * this.sign * this.xvalue2 / this.L), Quaternion.Euler(0f, ObjSetsCrea.Rotation, 0f));
                this.TempChildNum = this.ChildNum;
                AddObj.gameObject.AddComponent<Timer>();
                AddObj.gameObject.name = "obj" + this.num;
                this.num++;
                this.RandomNumPatrn = true;
            }
        }
        if (Other.gameObject.tag == "Set4" && Other.gameObject.transform.parent != null)
        {
            UnityEngine.Object.Destroy(Other.gameObject);
            switch (Other.gameObject.transform.parent.name)
            {
                // 4/RPosX runs 870 units toward positive x at rotation 270; L of 10 or 11 gives 9
                // or 10 obstacles.
                case "4/RPosX":
                    this.L = UnityEngine.Random.Range(10, 12);
                    ObjSetsCrea.Rotation = 270;
                    this.xvalue = 870f;
                    this.xvalue2 = 0f;
                    this.sign = 1f;
                    break;
                case "4/LPosZ":
                    this.L = UnityEngine.Random.Range(10, 12);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 500f;
                    this.sign = 1f;
                    break;
                case "4/LPosZ2":
                    // Every set's PosZ2 layout has the same shape: 300 units of z with 7 or 8
                    // obstacles.
                    this.L = UnityEngine.Random.Range(8, 10);
                    ObjSetsCrea.Rotation = 180;
                    this.xvalue = 0f;
                    this.xvalue2 = 300f;
                    this.sign = 1f;
                    break;
            }
            for (this.i = 1; this.i < this.L; this.i++)
            {
                this.ChildNum = UnityEngine.Random.Range(0, 3);
                if (this.TempChildNum == this.ChildNum)
                {
                    if (this.TempChildNum == 0)
                    {
                        this.ChildNum = 2;
                    }
                    if (this.TempChildNum == 1)
                    {
                        this.ChildNum = 0;
                    }
                    if (this.TempChildNum == 2)
                    {
                        this.ChildNum = 1;
                    }
                }
                GameObject AddObj = UnityEngine.Object.Instantiate(this.Side[this.RandomNumbers_List[UnityEngine.Random.Range(0, this.Value)]].transform.GetChild(this.ChildNum).gameObject, new Vector3(Other.gameObject.transform.parent.position.x + this.sign * this.xvalue * this.i / this.L, Other.gameObject.transform.parent.position.y, Other.gameObject.transform.parent.position.z + this.i * this.sign * this.xvalue2 / this.L), Quaternion.Euler(0f, ObjSetsCrea.Rotation, 0f));
                this.TempChildNum = this.ChildNum;
                AddObj.gameObject.AddComponent<Timer>();
                AddObj.gameObject.name = "obj" + this.num;
                this.num++;
                this.RandomNumPatrn = true;
            }
        }
    }

    public GameObject[] Obj;

    public GameObject[] Side0;

    public GameObject[] Side;

    public GameObject[] Enemies;

    public int i;

    public int L;

    /// <summary>
    /// Number of Side templates in play, 1 or 3 after Update; it sizes the shuffled list and bounds
    /// the random slot index.
    /// </summary>
    public int Value;

    public int ChildNum;

    /// <summary>
    /// Previous child index; consecutive obstacles never share a child index because a repeat is
    /// always shifted away from it.
    /// </summary>
    public int TempChildNum;
    /// <summary>
    /// Starts true so the first Update builds the list.
    /// </summary>
    private bool RandomNumPatrn = true;

    public List<int> RandomNumbers_List = new List<int>();

    public int num = 13;

    private float xvalue;

    private float zvalue;

    private float angle;

    /// <summary>
    /// +1 or -1, the direction the row runs along its axis.
    /// </summary>
    private float sign;

    private float xvalue2;

    private float zvalue2;

    private float Val;

    /// <summary>
    /// Y rotation for spawned obstacles; static, so every instance shares it and it keeps its value
    /// between triggers.
    /// </summary>
    public static int Rotation;

    /// <summary>
    /// Set to 1 and saved once the FirstHelp2 0 opening row has been placed.
    /// </summary>
    public static int FirstTme;
}
