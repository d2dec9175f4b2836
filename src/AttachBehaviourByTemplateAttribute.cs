/*
 * Attribute for classes that records a template name; the constructor stores that name in
 * TemplateName.
 */
using System;

[AttributeUsage(AttributeTargets.Class)] // valid only on class definitions
public class AttachBehaviourByTemplateAttribute : Attribute
{
    public string TemplateName { get; private set; }
    public AttachBehaviourByTemplateAttribute(string aTemplateName)
    {
        if(!aTemplateName.EndsWith("Template"))
        {
            aTemplateName = aTemplateName + "Template";
        }
        TemplateName = aTemplateName;
    }
}
