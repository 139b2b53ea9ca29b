// Stand-in for the Galbenia page framework: validation rules and validators.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Web;
using Galbenia.Web.Validation.Validators;
using Newtonsoft.Json;

namespace Galbenia.Web.Validation
{
	/// <summary>
	/// The validators of a field and of its child fields.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class ValidationRule
	{
		[JsonProperty]
		public string Name { get; private set; }

		[JsonProperty]
		public List<ValidatorAttribute> Validators { get; } = new List<ValidatorAttribute>();

		[JsonProperty]
		public List<ValidationRule> Children { get; } = new List<ValidationRule>();

		public ValidationRule AddChild(string name, params ValidatorAttribute[] validators)
		{
			ValidationRule child = new ValidationRule();
			child.Name = name;
			child.Validators.AddRange(validators);
			Children.Add(child);
			return child;
		}

		public void Add(ValidatorAttribute validator)
		{
			Validators.Add(validator);
		}

		internal void Validate(IDictionary<string, object> values, List<string> messages)
		{
			foreach(ValidationRule child in Children)
			{
				object value;
				values.TryGetValue(child.Name, out value);
				foreach(ValidatorAttribute validator in child.Validators)
				{
					validator.Validate(child.Name, value, messages);
				}
			}
		}

		/// <summary>
		/// Checks the public fields of the object with their validator attributes.
		/// </summary>
		internal static void ValidateMembers(object target, List<string> messages)
		{
			foreach(FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				foreach(ValidatorAttribute validator in field.GetCustomAttributes<ValidatorAttribute>(true))
				{
					validator.Validate(field.Name, field.GetValue(target), messages);
				}
			}
		}
	}
}

namespace Galbenia.Web.Validation.Validators
{
	[JsonObject(MemberSerialization.OptIn)]
	public abstract class ValidatorAttribute : Attribute
	{
		[JsonProperty]
		public string Type
		{
			get { return GetType().Name.Replace("Attribute", ""); }
		}

		/// <summary>
		/// Adds the message for the field to the list when the value fails.
		/// </summary>
		internal abstract void Validate(string name, object value, List<string> messages);
	}

	public class NotNullAttribute : ValidatorAttribute
	{
		internal override void Validate(string name, object value, List<string> messages)
		{
			if(value == null)
			{
				messages.Add("请输入“" + name + "”");
			}
		}
	}

	public class NotEmptyAttribute : ValidatorAttribute
	{
		internal override void Validate(string name, object value, List<string> messages)
		{
			HttpPostedFile file = value as HttpPostedFile;
			if(value == null || "".Equals(value) || (file != null && file.ContentLength == 0))
			{
				messages.Add("请输入“" + name + "”");
			}
		}
	}

	public class MinValueAttribute : ValidatorAttribute
	{
		public MinValueAttribute(double value)
		{
			Value = value;
		}

		[JsonProperty]
		public double Value { get; private set; }

		internal override void Validate(string name, object value, List<string> messages)
		{
			if(value != null && !"".Equals(value) && Convert.ToDouble(value, CultureInfo.InvariantCulture) < Value)
			{
				messages.Add("“" + name + "”要求大于等于“" + Value.ToString(CultureInfo.InvariantCulture) + "”");
			}
		}
	}

	public class MaxValueAttribute : ValidatorAttribute
	{
		public MaxValueAttribute(double value)
		{
			Value = value;
		}

		[JsonProperty]
		public double Value { get; private set; }

		internal override void Validate(string name, object value, List<string> messages)
		{
			if(value != null && !"".Equals(value) && Convert.ToDouble(value, CultureInfo.InvariantCulture) > Value)
			{
				messages.Add("“" + name + "”要求小于等于“" + Value.ToString(CultureInfo.InvariantCulture) + "”");
			}
		}
	}
}
