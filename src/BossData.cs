using UnityEngine;

/// <summary>
/// Holds the tuning for each boss health band (100-75, 75-50, 50-25, 25-0), split into three parts
/// per band, all set in the Inspector.
/// </summary>
public class BossData : MonoBehaviour
{

    /// <summary>
    /// One waypoint path per band and part; the P1 to P3 suffix matches the part blocks of settings
    /// below.
    /// </summary>
    public Waypoints hp100_75_P1_Waypoint;
    public Waypoints hp100_75_P2_Waypoint;
    public Waypoints hp100_75_P3_Waypoint;

    public Waypoints hp75_50_P1_Waypoint;
    public Waypoints hp75_50_P2_Waypoint;
    public Waypoints hp75_50_P3_Waypoint;

    public Waypoints hp50_25_P1_Waypoint;
    public Waypoints hp50_25_P2_Waypoint;
    public Waypoints hp50_25_P3_Waypoint;

    public Waypoints hp25_0_P1_Waypoint ;
    public Waypoints hp25_0_P2_Waypoint;
    public Waypoints hp25_0_P3_Waypoint;

    #region HP 100% ~ 75%
    /*****************HP 100% ~ 75%<파트1>************************/
    public float hp100_75_P1_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp100_75_P1_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp100_75_P1_Pos_Toggle = new bool[7];

    //랜덤을 위한 Pattern if문을 위한 숫자 변수
    public int[] hp100_75_P1_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp100_75_P1_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Pattern1 to Pattern3 are parallel arrays of seven, one slot per position, so index i in
    /// every array of a part refers to the same position.
    /// </summary>
    public UbhBaseShot[] hp100_75_P1_Pos_Pattern2 = new UbhBaseShot[7];
    /// <summary>
    /// All seven-slot arrays in a part must keep the same length; resizing one in the Inspector
    /// without the others breaks the index pairing.
    /// </summary>
    public UbhBaseShot[] hp100_75_P1_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp100_75_P1_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp100_75_P1_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp100_75_P1_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 100% ~ 75%<파트2>************************/
    public float hp100_75_P2_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp100_75_P2_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp100_75_P2_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp100_75_P2_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp100_75_P2_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1: seven positions, three candidate shot prefabs per position.
    /// </summary>
    public UbhBaseShot[] hp100_75_P2_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp100_75_P2_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp100_75_P2_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp100_75_P2_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp100_75_P2_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 100% ~ 75%<파트3>************************/
    public float hp100_75_P3_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp100_75_P3_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp100_75_P3_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp100_75_P3_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp100_75_P3_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1: seven positions, three candidate shot prefabs per position.
    /// </summary>
    public UbhBaseShot[] hp100_75_P3_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp100_75_P3_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp100_75_P3_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp100_75_P3_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp100_75_P3_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    #endregion

    #region HP 75% ~ 50%
    /*****************HP 75% ~ 50%<파트1>************************/
    public float hp75_50_P1_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp75_50_P1_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp75_50_P1_Pos_Toggle = new bool[7];

    //랜덤을 위한 Pattern if문을 위한 숫자 변수
    public int[] hp75_50_P1_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp75_50_P1_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// The 75-50 band repeats the 100-75 layout field for field, so code reading one band can read
    /// any other by its prefix.
    /// </summary>
    public UbhBaseShot[] hp75_50_P1_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp75_50_P1_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp75_50_P1_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp75_50_P1_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp75_50_P1_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 75% ~ 50%<파트2>************************/
    public float hp75_50_P2_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp75_50_P2_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp75_50_P2_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp75_50_P2_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp75_50_P2_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp75_50_P2_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp75_50_P2_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp75_50_P2_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp75_50_P2_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp75_50_P2_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 75% ~ 50%<파트3>************************/
    public float hp75_50_P3_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp75_50_P3_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp75_50_P3_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp75_50_P3_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp75_50_P3_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp75_50_P3_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp75_50_P3_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp75_50_P3_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp75_50_P3_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp75_50_P3_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    #endregion

    #region HP 50% ~ 25%
    /*****************HP 50% ~ 25%<파트1>************************/
    public float hp50_25_P1_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp50_25_P1_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp50_25_P1_Pos_Toggle = new bool[7];

    //랜덤을 위한 Pattern if문을 위한 숫자 변수
    public int[] hp50_25_P1_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp50_25_P1_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// The 50-25 band repeats the same seven-slot layout.
    /// </summary>
    public UbhBaseShot[] hp50_25_P1_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp50_25_P1_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp50_25_P1_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp50_25_P1_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp50_25_P1_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 50% ~ 25%<파트2>************************/
    public float hp50_25_P2_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp50_25_P2_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp50_25_P2_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp50_25_P2_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp50_25_P2_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp50_25_P2_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp50_25_P2_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp50_25_P2_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp50_25_P2_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp50_25_P2_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 50% ~ 25%<파트3>************************/
    public float hp50_25_P3_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp50_25_P3_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp50_25_P3_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp50_25_P3_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp50_25_P3_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp50_25_P3_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp50_25_P3_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp50_25_P3_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp50_25_P3_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp50_25_P3_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };
    #endregion

    #region HP 25% ~ 0%
    /*****************HP 25% ~ 0%<파트1>************************/
    public float hp25_0_P1_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp25_0_P1_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp25_0_P1_Pos_Toggle = new bool[7];

    //랜덤을 위한 Pattern if문을 위한 숫자 변수
    public int[] hp25_0_P1_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp25_0_P1_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// The 25-0 band, the last one, repeats the same seven-slot layout.
    /// </summary>
    public UbhBaseShot[] hp25_0_P1_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp25_0_P1_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp25_0_P1_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp25_0_P1_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp25_0_P1_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 25% ~ 0%<파트2>************************/
    public float hp25_0_P2_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp25_0_P2_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp25_0_P2_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp25_0_P2_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp25_0_P2_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp25_0_P2_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp25_0_P2_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp25_0_P2_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp25_0_P2_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp25_0_P2_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };

    /*****************HP 25% ~ 0%<파트3>************************/
    public float hp25_0_P3_moveSpeed = 1.0f;

    //발사주기 변수
    public float hp25_0_P3_shotTime = 5.0f;

    //총 7개의 배열인데 1~7까지 번호순서
    public bool[] hp25_0_P3_Pos_Toggle = new bool[7];

    //Pattern if문을 위한 숫자 변수
    public int[] hp25_0_P3_Pos_Size = new int[7];

    //발사방식 Prefabs할당
    public UbhBaseShot[] hp25_0_P3_Pos_Pattern1 = new UbhBaseShot[7];
    /// <summary>
    /// Same layout as part 1 of this band.
    /// </summary>
    public UbhBaseShot[] hp25_0_P3_Pos_Pattern2 = new UbhBaseShot[7];
    public UbhBaseShot[] hp25_0_P3_Pos_Pattern3 = new UbhBaseShot[7];

    //Pattern 1~7까지 개별 발사주기
    public float[] hp25_0_P3_Pos_ShotTime = { 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f, 5.0f };

    //waypoint에 도착한 pos1~7의 개별 시작딜레이
    public float[] hp25_0_P3_Pos_StartDelay = new float[7];

    //waypoint에 도착한 pos1~7의 개별 종료딜레이
    public float[] hp25_0_P3_Pos_AfterDelay = { 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f };
    #endregion
}
