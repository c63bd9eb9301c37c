/*
 * Holds one help entry: its id plus two integer text ids. HelpView passes these ids to
 * i18n.GetString to fetch the question and the answer. The parameterless constructor leaves all
 * three fields at zero.
 */
using UnityEngine;

public class HelpInfo
{

    int id;
    int txtQuestionId;
    int txtAnswerId;

    public int Id
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }

    public int TxtQuestionId
    {
        get
        {
            return this.txtQuestionId;
        }
        set
        {
            this.txtQuestionId = value;
        }
    }

    public int TxtAnswerId
    {
        get
        {
            return this.txtAnswerId;
        }
        set
        {
            this.txtAnswerId = value;
        }
    }

    public HelpInfo()
    {

    }

    public HelpInfo(int id, int txtQuestionId, int txtAnswerId)
    {
        this.id = id;
        this.txtQuestionId = txtQuestionId;
        this.txtAnswerId = txtAnswerId;
    }
}
