/*
 * Holds public login and invite flags and an untyped interactive field. Every method body is
 * empty, so the class only stores state.
 */
using System;
using UnityEngine;

[Serializable]
public class facebook : MonoBehaviour
{
    public bool inicie;
    
    public bool estoyLogueado;
    
    public object interactive;
    
    public bool inviteAmigos;
    
    public facebook()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void onInvitarAmigos()
    {
    }
    
    public virtual void estoyLogeadoMethod()
    {
    }
    
    public virtual void Main()
    {
    }
}
