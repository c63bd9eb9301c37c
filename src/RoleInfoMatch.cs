/*
 * Role whose Name returns a string stored through SetName instead of a string-table lookup; null
 * until set.
 */
using System;
using UnityEngine;

/// <summary>  
/// 角色信息类  
/// </summary>  
public class RoleInfoMatch : RoleInfo
{
    string name;
    public override String Name
    {
        get
        {
            return name;
        }
    }

    public void SetName(string n)
    {
        name = n; 
    }
}
