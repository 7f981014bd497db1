/*
 * Resolves a delegate type and a constructor from metadata tokens of this assembly's first module.
 * It then sets each static non-public field of that delegate type to a delegate over an emitted
 * method, which passes its arguments to the constructor and returns the new object. Resolution
 * errors reach the caller. A failure on one field leaves that field as it was and the loop moves
 * on.
 */
using System;
using System.Reflection;
using System.Reflection.Emit; // required for DynamicMethod


namespace A
{
	internal class DelegateConstructorBinder
	{
		private static readonly ModuleHandle module;

		static DelegateConstructorBinder()
		{
			if (typeof(MulticastDelegate)!=null)
			{
				module = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
			}
	
		}
		public static void Bind(int delegateTypeToken, int constructorToken, int declaringTypeToken)
		{
			Type delegateType;

			ConstructorInfo constructor;

			try
			{
				delegateType = Type.GetTypeFromHandle(module.ResolveTypeHandle(delegateTypeToken));
				// The sentinel 0xFFFFFF resolves the constructor without a declaring type; any
				// other value passes the declaring type's handle to GetMethodFromHandle.
				if (declaringTypeToken == 0xFFFFFF) {
					constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(module.ResolveMethodHandle(constructorToken));
				} else {
					constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(module.ResolveMethodHandle(constructorToken), module.ResolveTypeHandle(declaringTypeToken));
				}
			} catch (Exception) {
				throw;
			}

			foreach (FieldInfo field in delegateType.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField))
			{
				try
				{

					ParameterInfo[] parameters = constructor.GetParameters();
					int count = parameters.Length;
					Type[] parameterTypes = new Type[count];

					for (int i = 0; i < count; i++)
					{
						parameterTypes[i] = parameters[i].ParameterType;
					}
					// The method is owned by the delegate type and skips visibility checks, so its
					// IL may reach a non-public constructor. For a (string, int) constructor it
					// emits ldarg.0, ldarg.1, newobj, ret.
					DynamicMethod method = new DynamicMethod(string.Empty, constructor.DeclaringType, parameterTypes, delegateType, true);
					ILGenerator il = method.GetILGenerator();
					if (count > 0)
					{
						il.Emit(OpCodes.Ldarg_0);
					}
					if (count > 1)
					{
						il.Emit(OpCodes.Ldarg_1);
					}
					if (count > 2)
					{
						il.Emit(OpCodes.Ldarg_2);
					}
					if (count > 3)
					{
						il.Emit(OpCodes.Ldarg_3);
					}
					// Ldarg_S takes a one-byte index and covers arguments from index 4 on, so a
					// sixth parameter is loaded with ldarg.s 5.
					if (count > 4)
					{
						for (int j = 4; j < count; j++)
						{
							il.Emit(OpCodes.Ldarg_S, (byte)j);
						}
					}
					il.Emit(OpCodes.Newobj, constructor);
					il.Emit(OpCodes.Ret);
					Delegate created = method.CreateDelegate(delegateType);
					field.SetValue(null, created);
		
				}
				catch (Exception) {
				}

			}

		}
		
	}
}
