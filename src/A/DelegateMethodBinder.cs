/*
 * Resolves tokens the same way as the constructor binder, but builds a different method. Argument
 * 0 of the emitted method is a by-reference slot of the constructor's declaring type, followed by
 * the constructor's own parameters. The method runs the constructor on that slot with call instead
 * of newobj and returns nothing. The resulting delegate is assigned to each static non-public
 * field of the resolved delegate type, and failures on a field are swallowed.
 */
using System;
using System.Reflection;
using System.Reflection.Emit; // required for DynamicMethod


namespace A
{
	internal class DelegateMethodBinder
	{
		private static readonly ModuleHandle module;

		static DelegateMethodBinder()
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
					// The extra slot holds the by-reference target, so count is at least 1 and
					// argument 0 is always loaded. A (string) constructor on type T gives
					// parameters (ref T, string).
					int count = parameters.Length + 1;
					Type[] parameterTypes = new Type[count];
					parameterTypes[0] = constructor.DeclaringType.MakeByRefType();
					for (int i = 1; i < count; i++)
					{
						parameterTypes[i] = parameters[i - 1].ParameterType;
					}
					DynamicMethod method = new DynamicMethod(string.Empty, null, parameterTypes, delegateType, true);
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
					if (count > 4)
					{
						for (int j = 4; j < count; j++)
						{
							il.Emit(OpCodes.Ldarg_S, (byte)j);
						}
					}
					// Calling a constructor with call runs it on the storage the reference points
					// to instead of allocating. This matches the null (void) return type given to
					// the DynamicMethod.
					il.Emit(OpCodes.Call, constructor);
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
