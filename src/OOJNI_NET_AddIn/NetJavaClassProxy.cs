/*
 * Builds CodeDom pieces for a .NET proxy of a Java class described by native records. These pieces
 * are methods whose return type comes from a JNI type descriptor, JNIEnvHelper.SetField and
 * ExceptionCheck calls, parameter declarations and a fixed comment banner. Native records are read
 * by casting their addresses: a name is a wide string at offset 0, and a method's return-type
 * string is at offset 28. GenMethod picks static, non-virtual or virtual output from two Module
 * tests. Two helpers move strings across the boundary, one writing UTF-8 into a native string and
 * one reading UTF-16 back.
 */
using System;



using System.Collections;


namespace OOJNI_NET_AddIn {
    public partial class NetJavaClassProxy {
        private string  appNameSpace;
        unsafe private CJavaClassProxy * m_oJavaClassProxy;
        private System.CodeDom.CodeNamespace m_oClassNameSpace;
        private System.CodeDom.CodeNamespace m_oImplClassNameSpace;
        private System.CodeDom.CodeNamespace m_oNativeClassNameSpace;
        private System.CodeDom.CodeTypeDeclaration classObject;
        private System.CodeDom.CodeTypeDeclaration myClassObject;
        private System.CodeDom.CodeTypeDeclaration nativeClassObject;
        private string classNameToImplement;
        private string m_strTargetPath;
        private string m_strClassName;
        private string m_strShortClassName;
        private System.CodeDom.Compiler.ICodeGenerator generator;
        private System.CodeDom.Compiler.CodeDomProvider provider;
        private bool m_bIsInterface = false;

        /// <summary>
        /// Allocated in the constructor as a 4-byte native object; implement passes it to
        /// Module.gax as the first argument.
        /// </summary>
        unsafe private antlr.ao * m_astClassTree;
        private ProjectKind projectKind;

        unsafe public NetJavaClassProxy() {
            m_astClassTree = (antlr.ao*)Module.@new(4u);
        }

        /// <summary>
        /// Encodes str as UTF-8 and copies it into a native buffer one byte longer than the
        /// encoding, so that it ends in a null. It passes that buffer to eqw with result, then to
        /// epy. An empty string gives a one-byte buffer holding only the terminator.
        /// </summary>
        private static unsafe void StringToChars(string str, std.@string* result) {
            sbyte* nativeChar_sub;
            System.Text.UTF8Encoding utf8encoding = null;
            byte[] utf8Bytes;

            utf8encoding = new System.Text.UTF8Encoding();
            utf8Bytes = utf8encoding.GetBytes(str);

            // The extra byte holds the terminator: "é" encodes to 2 bytes, so 3 are allocated and
            // index 2 is set to zero.
            nativeChar_sub = (sbyte*)Module.fcv((uint)(utf8Bytes.Length + 1));

            (nativeChar_sub[utf8Bytes.Length]) = (sbyte)'\0';

            IntPtr res;

            res = new IntPtr(nativeChar_sub);
            // Copies exactly the encoded bytes, so the terminator written earlier stays in place.
            System.Runtime.InteropServices.Marshal.Copy(utf8Bytes, 0, res, utf8Bytes.Length);


            Module.eqw(result, nativeChar_sub);

            Module.epy(nativeChar_sub);
        }

        /// <summary>
        /// Gets a pointer to the string's wide characters from gpf and reads them as UTF-16 up to
        /// the first null character.
        /// </summary>
        private static unsafe string WCharsToString(std.wstring* str) {
            IntPtr result;

            result = new IntPtr((void*)Module.gpf(str));

            string sret = System.Runtime.InteropServices.Marshal.PtrToStringUni(result);

            return sret;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe public bool implement(antlr.ao * astClassTree) {
            var result = false;

            // Passes the tree created in the constructor first and astClassTree second.
            Module.gax(m_astClassTree, astClassTree);

			return result;
        }

        /// <summary>
        /// Appends a fixed banner of 17 comment lines to the namespace, in the order listed, after
        /// any comments already there. Each CodeCommentStatement becomes one line comment in the
        /// generated source.
        /// </summary>
        static void GenFileComments(System.CodeDom.CodeNamespace codeNameSpace) {
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("**************************************************************************"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* The code is generated for Microsoft Visual Studio .NET"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* with OOJNI Demo Tool developed by Galmeno Lorlavia (Rennoren Ltd.)"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* You may use the code generated with OOJNI Demo only"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* for evaluation and any use other than evaluation"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* requiers a purchase of a license."));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* Do not change the content of this file."));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("* You can order the latest version of OOJNI Add-in at http://www.rennoren.example"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("*"));
            codeNameSpace.Comments.Add(new System.CodeDom.CodeCommentStatement("**************************************************************************"));
        }

        /// <summary>
        /// Passes a null value, which the two-argument form turns into the setter's value
        /// reference.
        /// </summary>
        unsafe private System.CodeDom.CodeMethodInvokeExpression InvokeSetField(CFieldInfo * fi) {
            return InvokeSetField(fi, null);
        }

        /// <summary>
        /// Builds JNIEnvHelper.SetField(name, value); a null value stands for the property setter's
        /// value.
        /// </summary>
        unsafe private System.CodeDom.CodeMethodInvokeExpression InvokeSetField(CFieldInfo * fi, System.CodeDom.CodeExpression value) {
            // fi is read as a wide string from its start, so the field name must be its first
            // member. The name is emitted as a string literal argument.
            return new System.CodeDom.CodeMethodInvokeExpression(new System.CodeDom.CodeMethodReferenceExpression(new System.CodeDom.CodeTypeReferenceExpression("ObjectOrientedJNI.JNIEnvHelper"), "SetField"), new System.CodeDom.CodePrimitiveExpression(WCharsToString((std.wstring*)fi)), value ?? new System.CodeDom.CodePropertySetValueReferenceExpression());
        }

        private void GenStandardCode() {

        }

        /// <summary>
        /// With no names given, parameters are named p0, p1 and so on; two entries give p0 and p1.
        /// </summary>
        private void InitMethodParameterDeclarations(System.CodeDom.CodeMemberMethod memberMethod, System.Collections.ArrayList _params) {
            InitMethodParameterDeclarations(memberMethod, _params, null);
        }

        /// <summary>
        /// Declares one parameter per ParameterType, named from names, or p0, p1... when it is null.
        /// </summary>
        private void InitMethodParameterDeclarations(System.CodeDom.CodeMemberMethod memberMethod, System.Collections.ArrayList _params, System.Collections.ArrayList names) {
            // names, when given, must have at least as many entries as _params. Each _params entry
            // must be a ParameterType, or the cast throws InvalidCastException.
            for (int i = 0; i < _params.Count; i++) {
                string name = names == null ? "p" + i : (string)names[i];
                memberMethod.Parameters.Add(new System.CodeDom.CodeParameterDeclarationExpression(((ParameterType)_params[i]).type, name));
            }
        }

        /// <summary>
        /// Each call returns a new JNIEnvHelper.ExceptionCheck() call with an empty argument array,
        /// so every generated method gets its own expression object.
        /// </summary>
        private static System.CodeDom.CodeMethodInvokeExpression GenCheckError(ProjectKind projectKind) {
            System.CodeDom.CodeMethodInvokeExpression cmieReturn;

            System.CodeDom.CodeExpression[] cteArray = null;
            cmieReturn = null;
            cteArray = new System.CodeDom.CodeExpression[0];        
            cmieReturn = new System.CodeDom.CodeMethodInvokeExpression(new System.CodeDom.CodeMethodReferenceExpression(new System.CodeDom.CodeTypeReferenceExpression("ObjectOrientedJNI.JNIEnvHelper"), "ExceptionCheck"), cteArray);            
            return cmieReturn;
        }

        /// <summary>
        /// Tests fsl first, then gld. A method for which fsl is true is generated as static
        /// whatever gld returns.
        /// </summary>
        unsafe private System.CodeDom.CodeMemberMethod GenMethod(CMethodInfo * mi) {
            System.CodeDom.CodeMemberMethod cmmReturn;

            if (Module.fsl(mi)) {
                cmmReturn = GenStaticMethod(mi);
            }
            else
                if (Module.gld(mi)) {
                cmmReturn = GenNonvirtualMethod(mi);
            }
            else {
                cmmReturn = GenVirtualMethod(mi);
            }
            return cmmReturn;
        }

        /// <summary>
        /// Uses Public without Final, which the CodeDom generators emit as a virtual method.
        /// </summary>
        unsafe private System.CodeDom.CodeMemberMethod GenVirtualMethod(CMethodInfo * mi) {
            return GenMethod(mi, System.CodeDom.MemberAttributes.Public);
        }

        unsafe private System.CodeDom.CodeMemberMethod GenStaticMethod(CMethodInfo * mi) {
            return GenMethod(mi, System.CodeDom.MemberAttributes.Public | System.CodeDom.MemberAttributes.Static);
        }

        /// <summary>
        /// Final makes the generated method non-virtual.
        /// </summary>
        unsafe private System.CodeDom.CodeMemberMethod GenNonvirtualMethod(CMethodInfo * mi) {
            return GenMethod(mi, System.CodeDom.MemberAttributes.Public | System.CodeDom.MemberAttributes.Final);
        }

        /// <summary>
        /// A method named as mi, returning its JNI return type, whose body checks for a Java
        /// exception.
        /// </summary>
        unsafe private System.CodeDom.CodeMemberMethod GenMethod(CMethodInfo * mi, System.CodeDom.MemberAttributes attributes) {
            System.CodeDom.CodeMemberMethod cmmReturn = new System.CodeDom.CodeMemberMethod();
            cmmReturn.Name = WCharsToString((std.wstring*)mi);
            // Reads the return-type descriptor as a narrow string 28 bytes into the CMethodInfo,
            // so this offset must match that layout.
            cmmReturn.ReturnType = jniType((std.@string*)((nint)mi + 28));
            cmmReturn.Attributes = attributes;
            cmmReturn.Statements.Add(GenCheckError(projectKind));
            return cmmReturn;
        }


        /// <summary>
        /// Describes one parameter for InitMethodParameterDeclarations, which reads only type when
        /// declaring it.
        /// </summary>
        private class ParameterType {
            public System.CodeDom.CodeTypeReference type;
            public System.CodeDom.CodeTypeReference valueType;
            public bool isPrimitive;
        }

        /// <summary>
        /// Chooses the .NET type from the descriptor's first character alone: "J" gives Int64 and
        /// "Z" gives Boolean. Any first character without a case falls back to Int32.
        /// </summary>
        unsafe private System.CodeDom.CodeTypeReference jniType(std.@string * type) {
            System.CodeDom.CodeTypeReference ctfReturn;

            ctfReturn = null;
            switch (*Module.hkw(type, 0u)) {
                case 66/*'B'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Byte));
                        break;
                    }
                case 67/*'C'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Char));
                        break;
                    }
                case 68/*'D'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Double));
                        break;
                    }
                case 70/*'F'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Single));
                        break;
                    }
                case 73/*'I'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Int32));
                        break;
                    }
                case 74/*'J'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Int64));
                        break;
                    }
                case 83/*'S'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Int16));
                        break;
                    }
                case 86/*'V'*/: {
                        // void only makes sense as a return type, which is how GenMethod uses this
                        // mapping.
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(void));
                        break;
                    }
                case 90/*'Z'*/: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Boolean));
                        break;
                    }
                default: {
                        ctfReturn = new System.CodeDom.CodeTypeReference(typeof(Int32));
                        break;
                    }
            }
            return ctfReturn;
        }

        /// <summary>
        /// Shared by every instance; it is created once in the static constructor, so it is not
        /// null before any code of the class runs.
        /// </summary>
        public static System.Collections.Hashtable jniClassToJavaClass;

        static NetJavaClassProxy() {
            jniClassToJavaClass = new System.Collections.Hashtable();
        }

        
    }
}
