using UnityEngine;

/// <summary>
/// Sends a unit off screen. It strips its combat components, walks right, and uses the bridge when
/// one is attached.
/// </summary>
public class Retire : MonoBehaviour
{

    public float speed;
    private float x;
    private PassTheBridge pscr;

    void Start()
    {
        // Exit distance is half the view width plus 2, or plus 6 for "tanqueta(Clone)". With
        // aspect 16/9 and size 5 that is about 10.89 or 14.89.
        x = name != "tanqueta(Clone)" ? Camera.main.aspect * Camera.main.orthographicSize + 2f : Camera.main.aspect * Camera.main.orthographicSize + 6f;

        Vector3 scale = gameObject.transform.localScale;
        // The exact name is matched above, but "tanqueta" is a substring match here. Only units
        // without it are mirrored.
        if(!name.Contains("tanqueta"))
            scale.x = -scale.x;
        gameObject.transform.localScale = scale;
        gameObject.transform.rotation = Quaternion.identity;
        // The bridge is opened only while "Guarimba" has health left. That object must exist with
        // a Health component.
        if (GameObject.Find("Guarimba").GetComponent<Health>().getHealth() > 0)
        {
            pscr = gameObject.GetComponent<PassTheBridge>();
            if (pscr != null)
            {
                pscr.enabled = true;
                pscr.ResetValues();
                pscr.bridge.SetActive(true);
                pscr.retiring = true;
                pscr.bridge.GetComponent<Bridge>().animator.SetBool("open", true);
            }
        }

        /*Ajustes para pistoleros, cuando un guerrillero pistolero se retira, limpiamos el niceton para que 
         * no quede sangrando
         */
        if (gameObject.GetComponent<Hurt>() != null)
        {
            // If the retiring unit is the tile selected for the retire button, the selection is
            // cleared first.
            GameObject retireButton = GameObject.Find("RetireButton");
            if (retireButton != null)
            {
                RetireGuarimbero retireScript = retireButton.GetComponent<RetireGuarimbero>();
                if ((retireScript.tile != null)
                    && (retireScript.tile.Tower == this.gameObject))
                {
                    retireScript.removeSelection();
                }
            }
            gameObject.GetComponent<Hurt>().CleanHurt();
            // Destruir el script de Hurt, para que no se vuelva a activar
            Destroy(gameObject.GetComponent<Hurt>());
        }

        // Only one of Shoot or IncomeIncrease is removed, with Shoot checked first.
        if(gameObject.GetComponent<Shoot>() != null)
            Destroy(gameObject.GetComponent<Shoot>());
        else if(gameObject.GetComponent<IncomeIncrease>() != null)
            Destroy(gameObject.GetComponent<IncomeIncrease>());  
        if(gameObject.GetComponent<GuarimberoMovement>() != null)
            Destroy(gameObject.GetComponent<GuarimberoMovement>());
        if(gameObject.GetComponent<Health>() != null)
            Destroy(gameObject.GetComponent<Health>());
        if(gameObject.GetComponent<Price>() != null)
            Destroy(gameObject.GetComponent<Price>());
        // Frees the tile so another defender can be placed there.
        if (gameObject.GetComponent<Tile>() != null)
        {
            gameObject.GetComponent<Tile>().tile.isTaken = false;
            Destroy(gameObject.GetComponent<Tile>());
        }
        if (gameObject.GetComponent<Hit>() != null)
            Destroy(gameObject.GetComponent<Hit>()); // Arreglo para que la guarimba termine la animación de hit

    }

    void Update()
    {
        // The state is forced every frame so no other script can switch the retreat animation.
        if (gameObject.tag.Contains("Guarimbero"))
            gameObject.GetComponent<Animator>().SetInteger("state", 0);
        else
            gameObject.GetComponent<Animator>().SetInteger("state", 3);
        // With speed 0 the unit stays where it is. While moving, PassTheBridge is re-enabled each
        // frame in case pausing turned it off.
        if (speed != 0)
        {
            
            transform.Translate(Vector3.right * speed * Time.deltaTime);
            if (pscr != null)
            {
                pscr.enabled = true;
                if(!pscr.bridge.activeSelf)
                    pscr.bridge.SetActive(true);
            }
        }
        // Uses the absolute x so leaving past either edge counts.
        if (Mathf.Abs(gameObject.transform.position.x) > x)
        {
            // The bridge is closed and its flags are cleared before the unit is destroyed so it is
            // ready for the next one.
            if (pscr != null)
            {
                pscr.enabled = false;
                pscr.retiring = false;
                pscr.passing = false;
                pscr.bridge.GetComponent<Bridge>().CloseBridge();
            }
            Destroy(gameObject);
        }
    }
}
