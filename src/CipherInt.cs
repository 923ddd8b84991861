/*
 * Holds an int twice, as a decimal string in store and as number, but Value reads back only from
 * store. If store cannot be parsed, the getter logs it, resets both fields to 0 and returns 0.
 */
using System;

namespace Cipher {
[Serializable]
public class CipherInt
{
    public string store;
    public int number;

    // コンストラクタ
    public CipherInt(int input)
    {
        store = input.ToString();
        number = input;
    }

    // 中身取得
    public int Value
    {
        get
        {
            try
            {
                return Convert.ToInt32(store);
            }
            catch
            {
                UnityEngine.Debug.Log("Error : " + store);
                this.store = "0";
                this.number = 0;
                return 0;
            }
        }

        // 中身セット
        set
        {
            store = value.ToString();
            number = value;

        }
    }
}
}
