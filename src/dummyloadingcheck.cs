/*
 * A component with empty Start and Update, so attaching it changes no behaviour.
 */
using UnityEngine;

public class dummyloadingcheck : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
} 
