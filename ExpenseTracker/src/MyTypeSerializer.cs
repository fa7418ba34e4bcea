/*
 * Designer serializer that delegates to the serializer registered for LocalizableForm's base type,
 * then rewrites the generated InitializeComponent so its resources variable becomes a
 * LocalizationManager obtained from GetResourceManager for the class being designed.
 * Deserialization passes straight through, so only the emitted code differs.
 */
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using System.Collections;
using DevExpress.Utils;
using Velnetor;
using Velnetor.Common;

namespace ExpenseTracker
{
    public class MyTypeSerializer : TypeCodeDomSerializer
    {
        public override object Deserialize(IDesignerSerializationManager manager, CodeTypeDeclaration codeObject)
        {
            TypeCodeDomSerializer baseSerializer = (TypeCodeDomSerializer)manager.GetSerializer(typeof(LocalizableForm).BaseType, typeof(TypeCodeDomSerializer));
            return baseSerializer.Deserialize(manager, codeObject);
        }

        public override CodeTypeDeclaration Serialize(IDesignerSerializationManager manager, object root, ICollection members)
        {
            TypeCodeDomSerializer baseSerializer = (TypeCodeDomSerializer)manager.GetSerializer(typeof(LocalizableForm).BaseType, typeof(TypeCodeDomSerializer));
            // The base serializer builds the full declaration first; the loop below only edits it
            // in place.
            CodeTypeDeclaration declaration = baseSerializer.Serialize(manager, root, members);

            foreach (CodeTypeMember member in declaration.Members)
            {
                // Only the InitializeComponent method is inspected; every other member passes
                // through unchanged.
                if (member.Name == "InitializeComponent" && member is CodeMemberMethod)
                {
                    CodeMemberMethod method = (CodeMemberMethod)member;
                    foreach (CodeObject codeObject in method.Statements)
                    {
                        CodeVariableDeclarationStatement variableDeclaration = codeObject as CodeVariableDeclarationStatement;
                        if (variableDeclaration != null && variableDeclaration.Name == "resources")
                        {
                            // The designer's CodeTypeDeclaration supplies the class name, so a
                            // form named MainForm gets LocalizationManager resources =
                            // this.GetResourceManager(typeof(MainForm)).
                            CodeTypeDeclaration typeDecl = (CodeTypeDeclaration)manager.GetService(typeof(CodeTypeDeclaration));
                            variableDeclaration.Type = new CodeTypeReference(typeof(LocalizationManager));
                            variableDeclaration.InitExpression = new CodeMethodInvokeExpression(new CodeThisReferenceExpression(), "GetResourceManager", new CodeTypeOfExpression(typeDecl.Name));
                            // Only the first declaration named resources is rewritten.
                            break;
                        }
                    }
                }
            }
            return declaration;
        }
    }
}
