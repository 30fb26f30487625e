/*
 * On each left click, casts a ray from the main camera through the pointer against this object's
 * own collider. A hit within 100 units, on a collider tagged Ok while
 * GameManager.Instance.pointstop is true, calls btnok and moves this object 100 units along the
 * ray.
 */
using UnityEngine;

public class buttoncode : MonoBehaviour
{
    public Collider col;
    void Start()
    {
        col = GetComponent<Collider>();
    }

   
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            Debug.Log(col.tag);
            if (col.Raycast(ray, out hit, 100) && col.tag == "Ok" && GameManager.Instance.pointstop == true)
            {
               Debug.Log("jjj");
              btnok();
                transform.position = ray.GetPoint(100);
            }
        }
    }
    public void btnok()
        {
        Debug.Log("jjj");
        }
       
}
